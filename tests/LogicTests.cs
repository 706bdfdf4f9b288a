/*
 * Checks the logic classes without the window: page splitting and hex addresses in Ctl, field
 * checks in ValidateData, command lines and DBCom.cfg writing in DbCom, the settings round trip,
 * and ExternalExe's messages. Files are named by relative path, so they are created in the current
 * directory.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ReadRAM.Tests
{
    public class LogicTests : TempFolder
    {
        [Fact]
        public void CtlSplitsARangeIntoPageJobs()
        {
            Ctl tpl32k = new CtlTypes().InitTpl32k();
            // Each job is three numbers: the page, the first cardholder on that page, and the
            // count. A range that fits in one page yields one triple.
            Assert.Equal(new List<int> { 1, 3, 5 }, tpl32k.CreateDbComParams(3, 5));
            // On the first model page 1 ends at cardholder 2184, so 2180 plus 10 becomes 5 records
            // on page 1 and 5 from cardholder 1 on page 2.
            Assert.Equal(new List<int> { 1, 2180, 5, 2, 1, 5 }, tpl32k.CreateDbComParams(2180, 10));
            // 2184 plus 4371 crosses two full pages: 1 record on page 1, 2184 on pages 2 and 3,
            // then 2 on page 4.
            Assert.Equal(new List<int> { 1, 2184, 1, 2, 1, 2184, 3, 1, 2184, 4, 1, 2 },
                tpl32k.CreateDbComParams(2184, 2 * 2184 + 3));
            Assert.Equal(new List<int> { 3, 1, 3 }, new CtlTypes().InitMega().CreateDbComParams(4370, 3));
            // A range running past TopCh gives no jobs.
            Assert.Empty(tpl32k.CreateDbComParams(tpl32k.TopCh, 2));
        }

        [Fact]
        public void CtlGivesEachJobItsHexFirstAddress()
        {
            Ctl tpl32k = new CtlTypes().InitTpl32k();
            tpl32k.ConvertDbComParamsToStringList(tpl32k.CreateDbComParams(2180, 10));
            Assert.Equal(new[] { "1", "2" }, tpl32k.LstJobPages);
            // With 15-byte records from address 0, cardholder 2180 starts at 2179 x 15 = 32685 =
            // 7FAD, and page 2 restarts at 0000.
            Assert.Equal(new[] { "7FAD", "0000" }, tpl32k.LstJobFirstAddr);
            Assert.Equal(new[] { "5", "5" }, tpl32k.LstJobRecords);
            Assert.Equal("0016", new CtlTypes().InitTpl44k().StartAddr(3));
        }

        [Fact]
        public void ValidateDataPassesAndRefusesEachField()
        {
            ValidateData validate = new ValidateData();
            // Values are trimmed before checking, and an empty value fails.
            Assert.True(validate.ComNum(" 256 "));
            Assert.False(validate.ComNum("257"));
            Assert.False(validate.ComNum(""));
            Assert.True(validate.IpAddr("127.0.0.1"));
            Assert.False(validate.IpAddr("127.0.1"));
            Assert.False(validate.IpAddr("127..0.1"));
            Assert.False(validate.IpAddr("127.0.0.256"));
            Assert.False(validate.IpAddr("127.0.0.a"));
            Assert.True(validate.Port("65535"));
            Assert.False(validate.Port("0"));
            Assert.True(validate.CtlAddr("0"));
            Assert.False(validate.CtlAddr("32"));
            Assert.True(validate.BaudRate("115200"));
            // Baud rates are matched as written, so a leading zero fails.
            Assert.False(validate.BaudRate("09600"));
        }

        [Fact]
        public void DbComBuildsTheCommandLinesAndLogsThem()
        {
            DbCom com = new DbCom("3", "", "", "1", "9600", "300", "15", "out.txt", "40");
            com.Page = "2";
            com.FirstAddress = "001E";
            com.Records = "4";
            string read = com.CmdLine;
            Assert.Equal("-com=3  -speed=9600  -timeoutdelay=1500  -waitingdelay=300  -controlleraddress=1  -page=2"
                + "  -firstaddress=001E  -records=4  -recordsize=15  -outputfile=out.txt  -silent=1", read);

            // The IP address loses its leading zeros, no COM part is written, and the check reads
            // 1 byte from 0000 on page 1 into ComCheck.txt.
            string check = new DbCom("", "127.000.0.1", "4001", "1", "", "300", "15", "out.txt", "40").CmdLineComCheck;
            Assert.Equal("-tcp=127.0.0.1  -port=4001  -speed=  -timeoutdelay=1500  -waitingdelay=300  -controlleraddress=1"
                + "  -page=1  -firstaddress=0000  -records=1  -recordsize=1  -outputfile=ComCheck.txt  -silent=1", check);
            // Every command line read is appended to CmdLine.txt with two newlines after it.
            Assert.Equal(read + "\n\n" + check + "\n\n", File.ReadAllText("CmdLine.txt"));
            Assert.Equal("err", new DbCom("", "127.0a.0.1", "4001", "1", "", "300", "15", "out.txt", "40").IP);
        }

        [Fact]
        public void DbComWritesTheProtocolIntoTheCfgOrRefusesIt()
        {
            // Numbered lines make the untouched lines visible after the write.
            File.WriteAllLines("DBCom.cfg", Enumerable.Range(1, 44).Select(n => "line " + n));
            new DbCom("1", "", "", "0", "9600", "300", "15", "out.txt", "4a");
            string[] cfg = File.ReadAllLines("DBCom.cfg");
            Assert.Equal(new[] { "False", "True", "4A", "line 44" }, new[] { cfg[29], cfg[38], cfg[42], cfg[43] });
            Assert.Equal("line 31", cfg[30]);

            new DbCom("1", "", "", "0", "9600", "300", "15", "out.txt", "063");
            // The three-character 063 is written as 40.
            Assert.Equal("40", File.ReadAllLines("DBCom.cfg")[42]);

            var refusals = new Dictionary<string, string>
            {
                { "4", "Error! Protocol must be 2 or 3 characters long." }, { "4G", "Error! Not HEX." },
                { "255", "Error! Protocol not in range." }, { "06x", "Error! Not a valid protocol." }
            };
            foreach (KeyValuePair<string, string> refusal in refusals)
            {
                var ex = Assert.Throws<System.ArgumentException>(
                    () => new DbCom("1", "", "", "0", "9600", "300", "15", "out.txt", refusal.Key));
                Assert.Equal(refusal.Value, ex.Message);
            }
            Assert.Equal("40", File.ReadAllLines("DBCom.cfg")[42]);
        }

        [Fact]
        public void ReadWriteXmlReadsBackWhatItWrote()
        {
            var settings = new Dictionary<string, string> { { "Com", "3" }, { "IP", "" } };
            new ReadWriteXML().Write(settings);
            // An empty value survives the round trip.
            Assert.Equal(settings, new ReadWriteXML().Read());
        }

        [Fact]
        public void ExternalExeRunReportsAMissingProgram()
        {
            Assert.Equal("Error! File not found. (missing.exe)", new ExternalExe("missing.exe").Run());
            Assert.Equal("Error! No file to run.", new ExternalExe("").Run());
        }
    }
}
