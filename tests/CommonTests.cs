using System.IO;
using CalmeVik.BRIMETEC.Common;
using Xunit;

namespace BRIMETEC.Tests
{
    public class CommonTests
    {
        [Fact]
        public void AdminPasswordHashMatchesStoredValue()
        {
            // SysManageFCD.InitDataBase stores ConvertSecString("111111") for Admin; the seed row holds this value.
            Assert.Equal("cGakD0J3acxDNHqpa3KTGg==", SecurityDES.ConvertSecString("111111"));
        }

        [Fact]
        public void VerificationFileReadsBackWhatWasWritten()
        {
            string file = Path.GetTempFileName();
            MakeFile.ArchivesID = "";
            MakeFile.State = "UseTry";
            MakeFile.ValidDate = "2027-01-27";
            MakeFile.Write(file, SecurityDES.GetYearBytes(" "));
            MakeFile.State = MakeFile.ValidDate = null;
            MakeFile.Read(file, SecurityDES.GetYearBytes(""));
            File.Delete(file);
            Assert.Equal("UseTry", MakeFile.State);
            Assert.Equal("2027-01-27", MakeFile.ValidDate);
        }

        [Fact]
        public void LargeMoneyReadsZerosAndCents()
        {
            Assert.Equal("壹仟零伍元肆角整", Tool.GetLargeMoney(1005.4));
            Assert.Equal("贰拾万零叁拾元零伍分", Tool.GetLargeMoney(200030.05));
        }

        [Fact]
        public void ChsCodeIsPinyinInitials()
        {
            Assert.Equal("AMXLJN250", Tool.ToChsCode("阿莫西林胶囊250"));
        }

        [Fact]
        public void ConnectionSettingsComeFromSettingsFile()
        {
            Assert.Equal("127.0.0.1,1433", DataBaseInfo.Server);
            Assert.Equal("BRIMETEC", DataBaseInfo.Database);
        }
    }
}
