/*
 * Drives MainForm through its buttons with PerformClick, then checks the files DBCom.exe leaves
 * and the lines in the log. DBCom.exe runs as a separate process, so results are read through
 * WaitForLines, which polls until enough lines appear.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace ReadRAM.Tests
{
    /// <summary>
    /// Each job as the user does it in the main window, with the stand-in DBCom.exe beside ReadRAM.
    /// </summary>
    public class MainFormTests : TempFolder
    {
        private static MainForm Open()
        {
            MainForm form = new MainForm();
            // Show raises Load, which restores the saved fields before the test sets its own.
            form.Show();
            return form;
        }

        // DBCom.exe runs apart from ReadRAM: wait until the file holds its lines.
        private static string[] WaitForLines(string file, int count)
        {
            // Up to 300 tries 100 ms apart, about 30 seconds. An IOException from a missing or
            // busy file just means trying again.
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
            {
                try
                {
                    string[] lines = File.ReadAllLines(file);
                    if (lines.Length >= count) { return lines; }
                }
                catch (IOException) { }
            }
            throw new TimeoutException(file);
        }

        [Fact]
        public void ReadAcrossTwoPagesWritesThePanelRecordsAndLogsTheCommands()
        {
            // 251 does not divide 65536, so the same address holds different bytes on each page
            // (25 on page 1 and 50 on page 2 at address 0). A record read from the wrong page
            // therefore fails the match.
            byte[] ram = Enumerable.Range(0, 3 * 65536).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.ram"), ram);
            MainForm form = Open();
            // 2183 plus 3 on the first model splits into 2 records on page 1 from 7FDA and 1
            // record on page 2 from 0000.
            form.txtFirstCh.Text = "2183";
            form.txtTotalCh.Text = "3";
            form.txtCom.Text = "1";
            // The port is dropped because no IP address is given, so both command lines start with
            // -com.
            form.txtPort.Text = "4001";
            form.btnRead.PerformClick();

            Func<int, int, string> record = (page, address) => page + " " + address.ToString("X4") + " "
                + string.Concat(ram.Skip(page * 65536 + address).Take(15).Select(b => b.ToString("X2")));
            Assert.Equal(new[] { record(1, 0x7FDA), record(1, 0x7FE9), record(2, 0) },
                WaitForLines("output.txt", 3).OrderBy(line => line));
            Assert.Equal(2, File.ReadAllLines("CmdLine.txt").Count(line => line.StartsWith("-com=1  -speed=")));
            form.Close();
        }

        [Fact]
        public void CheckCommunicationReadsOneByte()
        {
            MainForm form = Open();
            form.txtIp.Text = "127.0.0.1";
            form.txtPort.Text = "4001";
            form.btnComCheck.PerformClick();
            Assert.Single(WaitForLines("ComCheck.txt", 1), line => line.StartsWith("1 0000 "));
            Assert.Contains("OK", form.txtLog.Text);
            form.Close();
        }

        [Fact]
        public void ARefusedFieldRunsNothing()
        {
            MainForm form = Open();
            form.txtCom.Text = "257";
            form.btnRead.PerformClick();
            form.txtCom.Text = "1";
            form.txtFirstCh.Text = "32760";
            form.txtTotalCh.Text = "2";
            form.btnRead.PerformClick();
            form.txtTotalCh.Text = "1";
            form.txtIp.Text = "127.0.0.1";
            form.txtPort.Text = "99999999999";
            form.btnComCheck.PerformClick();
            form.txtPort.Text = "4001";
            form.txtProtocol.Text = "4G";
            form.btnComCheck.PerformClick();
            // Each refusal adds one log line and runs nothing. The final empty entry comes from
            // the trailing newline.
            Assert.Equal(new[] { "COM port: a number from 1 to 256.", "Cardholders: the range must lie inside 1..32760.",
                "TCP port: a number from 1 to 65535.", "Protocol: Error! Not HEX.", "" }, form.txtLog.Lines);
            Assert.False(File.Exists("CmdLine.txt"));
            form.Close();
        }

        [Fact]
        public void TheProtocolGoesIntoLine43OfTheCfg()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBCom.cfg"), "DBCom.cfg");
            MainForm form = Open();
            form.txtCom.Text = "1";
            form.txtProtocol.Text = "4b";
            form.btnComCheck.PerformClick();
            Assert.Equal("4B", File.ReadAllLines("DBCom.cfg")[42]);
            form.Close();
        }

        [Fact]
        public void TheScreenIsRestoredInANewWindow()
        {
            MainForm form = Open();
            form.cmbCtl.SelectedIndex = 2;
            form.txtIp.Text = "127.0.0.1";
            form.txtProtocol.Text = "063";
            // Closing saves the fields, and the new window loads them when shown.
            form.Close();

            form = Open();
            Assert.Equal(new[] { "MEGA", "127.0.0.1", "063" },
                new[] { form.cmbCtl.Text, form.txtIp.Text, form.txtProtocol.Text });
            form.Close();
        }

        [Fact]
        public void OpeningAFileInNotepadShowsAnErrorInsteadOfThrowing()
        {
            MainForm form = Open();
            form.btnOpenOutput.PerformClick();
            // The failure is caught and logged with the file name first.
            Assert.StartsWith("output.txt: ", form.txtLog.Text);
            form.Close();
        }
    }
}
