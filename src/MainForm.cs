/*
 * Collects the panel model, the cardholder range and the link settings, checks them, and turns a
 * read into runs of DBCom.exe, logging each command line and its result in txtLog. A read goes
 * from btnRead_Click through the range check and then CreateDbCom, which calls CheckLink before
 * building anything. The selected Ctl then splits the range into page jobs that share one DbCom.
 * The fields in dictFields are restored on Load and saved on closing and after each read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ReadRAM
{
    /// <summary>
    /// Main window: the panel model, the cardholder range and the link to the panel; its buttons run
    /// DBCom.exe and open its files.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Kept in the order the models are added to the combo, so SelectedCtl can index it with
        /// the combo's SelectedIndex.
        /// </summary>
        private List<Ctl> lstCtl = new List<Ctl>();
        private ValidateData validate = new ValidateData();
        private Dictionary<string, Control> dictFields;

        public MainForm()
        {
            InitializeComponent();

            CtlTypes ctlTypes = new CtlTypes();
            lstCtl.Add(ctlTypes.InitTpl32k());
            lstCtl.Add(ctlTypes.InitTpl44k());
            lstCtl.Add(ctlTypes.InitMega());
            foreach (Ctl ctl in lstCtl)
            {
                cmbCtl.Items.Add(ctl.CtlName);
            }
            // Without this SelectedIndex would be -1 and SelectedCtl would throw.
            cmbCtl.SelectedIndex = 0;

            // The fields kept in settings.xml, by key.
            dictFields = new Dictionary<string, Control>
            {
                { "Ctl", cmbCtl }, { "FirstCh", txtFirstCh }, { "TotalCh", txtTotalCh },
                { "Com", txtCom }, { "Baud", cmbBaud }, { "IP", txtIp }, { "Port", txtPort },
                { "CtlAddr", txtCtlAddr }, { "WaitingDelay", txtWaitingDelay },
                { "Protocol", txtProtocol }, { "OutputFile", txtOutputFile }
            };
        }

        private Ctl SelectedCtl
        {
            get { return lstCtl[cmbCtl.SelectedIndex]; }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, string> pair in new ReadWriteXML().Read())
            {
                // Unknown keys are skipped. Setting the drop-down list's Text selects the model
                // with that name.
                if (dictFields.ContainsKey(pair.Key)) { dictFields[pair.Key].Text = pair.Value; }
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        private void SaveSettings()
        {
            Dictionary<string, string> entries = new Dictionary<string, string>();
            foreach (KeyValuePair<string, Control> pair in dictFields)
            {
                entries.Add(pair.Key, pair.Value.Text);
            }
            new ReadWriteXML().Write(entries);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Ctl ctl = SelectedCtl;
            // The total may only reach from the first cardholder up to TopCh: with TopCh 32760 and
            // first 32760, a total of 2 is refused. The || stops at a failed first check, so the
            // conversion only sees text that InLimits accepted.
            if (!validate.InLimits(txtFirstCh.Text, 1, ctl.TopCh)
                || !validate.InLimits(txtTotalCh.Text, 1, ctl.TopCh - Convert.ToInt32(txtFirstCh.Text.Trim()) + 1))
            {
                Log("Cardholders: the range must lie inside 1.." + ctl.TopCh + ".");
                return;
            }

            DbCom dbCom = CreateDbCom();
            if (dbCom == null) { return; }

            // This fills the LstJob lists the loop reads, so it must come first. On the first
            // model, 2180 plus 10 becomes page 1 from 7FAD and page 2 from 0000, with 5 records
            // each.
            ctl.ConvertDbComParamsToStringList(ctl.CreateDbComParams(
                Convert.ToInt32(txtFirstCh.Text.Trim()), Convert.ToInt32(txtTotalCh.Text.Trim())));
            // One DbCom serves every job, so its page, address and count must be set before
            // CmdLine is read for that job.
            for (int i = 0; i < ctl.LstJobPages.Count; i++)
            {
                dbCom.Page = ctl.LstJobPages[i];
                dbCom.FirstAddress = ctl.LstJobFirstAddr[i];
                dbCom.Records = ctl.LstJobRecords[i];
                RunDbCom(dbCom.ExePath, dbCom.CmdLine);
            }
            SaveSettings();
        }

        private void btnComCheck_Click(object sender, EventArgs e)
        {
            DbCom dbCom = CreateDbCom();
            if (dbCom != null) { RunDbCom(dbCom.ExePath, dbCom.CmdLineComCheck); }
        }

        private void btnOpenOutput_Click(object sender, EventArgs e)
        {
            OpenInNotepad(txtOutputFile.Text.Trim());
        }

        private void btnOpenCmdLog_Click(object sender, EventArgs e)
        {
            OpenInNotepad("CmdLine.txt");
        }

        /// <summary>
        /// Checks the link fields and builds the DbCom for them; returns null, with the refusal in the
        /// log, when a field or the protocol is bad.
        /// </summary>
        private DbCom CreateDbCom()
        {
            // Refusals come before the DbCom is built, so DBCom.cfg and CmdLine.txt stay
            // untouched.
            string refusal = CheckLink();
            if (refusal != null)
            {
                Log(refusal);
                return null;
            }
            try
            {
                // Without an IP address the TCP link is left empty, port included.
                string port = txtIp.Text.Trim() == "" ? "" : txtPort.Text;
                // The constructor writes the protocol into DBCom.cfg, or throws ArgumentException
                // for a refused one, which is logged below as, for example, Protocol: Error! Not
                // HEX.
                DbCom dbCom = new DbCom(txtCom.Text, txtIp.Text, port, txtCtlAddr.Text, cmbBaud.Text,
                    txtWaitingDelay.Text, SelectedCtl.ChRecSize.ToString(), txtOutputFile.Text, txtProtocol.Text);
                dbCom.ExePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBCom.exe");
                return dbCom;
            }
            catch (ArgumentException ex)
            {
                Log("Protocol: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// COM checks run only when a COM port is given, and IP checks only when an IP address is
        /// given; both run when both are filled. The controller address is always checked.
        /// </summary>
        private string CheckLink()
        {
            bool com = txtCom.Text.Trim() != "";
            bool ip = txtIp.Text.Trim() != "";
            if (!com && !ip) { return "Link: enter a COM port or an IP address."; }
            if (com && !validate.ComNum(txtCom.Text)) { return "COM port: a number from 1 to 256."; }
            if (com && !validate.BaudRate(cmbBaud.Text)) { return "Baud rate: 4800, 9600, 19200, 38400, 57600 or 115200."; }
            if (ip && !validate.IpAddr(txtIp.Text)) { return "IP address: four numbers from 0 to 255 separated by dots."; }
            if (ip && !validate.Port(txtPort.Text)) { return "TCP port: a number from 1 to 65535."; }
            if (!validate.CtlAddr(txtCtlAddr.Text)) { return "Controller address: a number from 0 to 31."; }
            return null;
        }

        private void RunDbCom(string exePath, string cmdLine)
        {
            // The command line is logged first, then Run's result, such as OK.
            Log(cmdLine);
            Log(new ExternalExe(exePath, cmdLine).Run());
        }

        private void OpenInNotepad(string file)
        {
            try
            {
                new ExternalExe().RunNotepad(file);
            }
            catch (Exception ex)
            {
                Log(file + ": " + ex.Message);
            }
        }

        private void Log(string text)
        {
            // Each entry ends with a newline, so txtLog.Lines ends with an empty string.
            txtLog.AppendText(text + Environment.NewLine);
        }
    }
}
