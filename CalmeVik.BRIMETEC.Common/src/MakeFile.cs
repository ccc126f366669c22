using System;
using System.Collections.Generic;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 验证授权文件:档案号、状态、有效期
    /// </summary>
    public static class MakeFile
    {
        public static string ArchivesID = "";
        public static string State = "";
        public static string ValidDate = "";

        public static void Write(string fileName, byte[] key)
        {
            LicenceFile.Write(fileName, key, "ArchivesID:" + ArchivesID, "State:" + State, "ValidDate:" + ValidDate);
        }

        public static void Read(string fileName, byte[] key)
        {
            Dictionary<string, string> values = LicenceFile.Read(fileName, key);
            ArchivesID = LicenceFile.Get(values, "ArchivesID");
            State = LicenceFile.Get(values, "State");
            ValidDate = LicenceFile.Get(values, "ValidDate");
        }
    }
}
