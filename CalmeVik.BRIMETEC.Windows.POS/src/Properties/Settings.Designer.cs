using System.Configuration;

namespace CalmeVik.BRIMETEC.Windows.POS.Properties
{
    /// <summary>
    /// 收银设置，保存在用户配置文件
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 客显未启用（false = 使用客显）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PoleDisplayer
        {
            get { return (bool)this["PoleDisplayer"]; }
            set { this["PoleDisplayer"] = value; }
        }

        /// <summary>
        /// 客显串口
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string PoleDisplayerPort
        {
            get { return (string)this["PoleDisplayerPort"]; }
            set { this["PoleDisplayerPort"] = value; }
        }

        /// <summary>
        /// 钱箱未启用（false = 付款后开钱箱）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool CashBoxEnable
        {
            get { return (bool)this["CashBoxEnable"]; }
            set { this["CashBoxEnable"] = value; }
        }

        /// <summary>
        /// 钱箱连接类型 0 本机钱箱 1普通网口钱箱
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int CashBoxType
        {
            get { return (int)this["CashBoxType"]; }
            set { this["CashBoxType"] = value; }
        }

        /// <summary>
        /// 钱箱端口
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("LPT1")]
        public string CashBoxPort
        {
            get { return (string)this["CashBoxPort"]; }
            set { this["CashBoxPort"] = value; }
        }

        /// <summary>
        /// 付款后打印小票
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool PayedPrint
        {
            get { return (bool)this["PayedPrint"]; }
            set { this["PayedPrint"] = value; }
        }

        /// <summary>
        /// 语音报价
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PaySound
        {
            get { return (bool)this["PaySound"]; }
            set { this["PaySound"] = value; }
        }

        /// <summary>
        /// 药品费作为一个收费项目
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsMdcFees
        {
            get { return (bool)this["IsMdcFees"]; }
            set { this["IsMdcFees"] = value; }
        }

        /// <summary>
        /// 西药收费项目名称
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("西药费")]
        public string MdcFees
        {
            get { return (string)this["MdcFees"]; }
            set { this["MdcFees"] = value; }
        }

        /// <summary>
        /// 中药收费项目名称
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("中药费")]
        public string MdcChsFees
        {
            get { return (string)this["MdcChsFees"]; }
            set { this["MdcChsFees"] = value; }
        }

        /// <summary>
        /// 指定结帐的支付方式
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("诊疗卡")]
        public string PayWayShortCut
        {
            get { return (string)this["PayWayShortCut"]; }
            set { this["PayWayShortCut"] = value; }
        }

        /// <summary>
        /// 输入法
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string InputLanguage
        {
            get { return (string)this["InputLanguage"]; }
            set { this["InputLanguage"] = value; }
        }

        /// <summary>
        /// 小票打印机（空 = 默认打印机）
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PrinterName
        {
            get { return (string)this["PrinterName"]; }
            set { this["PrinterName"] = value; }
        }

        /// <summary>
        /// 支付接口DLL，以分号分隔
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PayDlls
        {
            get { return (string)this["PayDlls"]; }
            set { this["PayDlls"] = value; }
        }
    }
}
