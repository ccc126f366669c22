using System;
using Microsoft.Win32;

namespace UpdateBRIMETEC
{
    /// <summary>
    /// 本补丁的版本信息，及安装程序写入注册表 HKEY_CURRENT_USER\Software\CalmeVik\BRIMETEC\Setup 的已安装信息。
    /// </summary>
    public static class SetupInfo
    {
        private const string SETUP_KEY = "Software\\CalmeVik\\BRIMETEC\\Setup";

        /// <summary>补丁版本</summary>
        public const float UPDATE_VER = 1.10f;
        /// <summary>补丁可升级的最低已安装版本</summary>
        public const float UPDATE_MIN_VER = 1.00f;
        /// <summary>补丁数据库版本</summary>
        public const float UPDATE_DB_VER = 1.10f;
        /// <summary>补丁要求的零售端最低版本</summary>
        public const float UPDATE_RHPS_MINVER = 1.10f;
        /// <summary>补丁适用的版本类型</summary>
        public const string UPDATE_TYPE = "Computers";
        /// <summary>显示升级窗口；否则直接升级</summary>
        public static bool ShowForm = true;
        /// <summary>补丁包含在线升级程序，升级前要关闭它</summary>
        public static bool IsCloseLive = true;

        public static string CurSetupPath = "";
        public static float CurVerson = 0;
        public static string CurVerType = "";
        public static float OldDBVer = 0;

        public static void GetRegeditValue()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(SETUP_KEY);
            if (regKey == null)
            {
                CurSetupPath = "";
                return;
            }
            CurSetupPath = regKey.GetValue("Path", "").ToString();
            CurVerson = float.Parse(regKey.GetValue("Version", "0").ToString());
            CurVerType = regKey.GetValue("VersionType", "").ToString();
            regKey.Close();
        }

        /// <summary>
        /// 已安装的版本类型，不含软件狗标记(Dog)：激活版与软件狗版用同一类型的补丁文件名，由升级窗口另行拒绝软件狗版。
        /// </summary>
        public static string GetVerType()
        {
            return CurVerType.Replace("Dog", "").Trim('_');
        }

        public static void UpdateRegeditVer()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(SETUP_KEY, true);
            regKey.SetValue("Version", UPDATE_VER.ToString("0.00"));
            regKey.SetValue("DBVersion", UPDATE_DB_VER.ToString("0.00"));
            regKey.Flush();
            regKey.Close();
            CurVerson = UPDATE_VER;
        }
    }
}
