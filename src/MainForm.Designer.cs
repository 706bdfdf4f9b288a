namespace ReadRAM
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCtl = new System.Windows.Forms.Label();
            this.cmbCtl = new System.Windows.Forms.ComboBox();
            this.lblFirstCh = new System.Windows.Forms.Label();
            this.txtFirstCh = new System.Windows.Forms.TextBox();
            this.lblTotalCh = new System.Windows.Forms.Label();
            this.txtTotalCh = new System.Windows.Forms.TextBox();
            this.lblCom = new System.Windows.Forms.Label();
            this.txtCom = new System.Windows.Forms.TextBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.lblIp = new System.Windows.Forms.Label();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblCtlAddr = new System.Windows.Forms.Label();
            this.txtCtlAddr = new System.Windows.Forms.TextBox();
            this.lblWaitingDelay = new System.Windows.Forms.Label();
            this.txtWaitingDelay = new System.Windows.Forms.TextBox();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.txtProtocol = new System.Windows.Forms.TextBox();
            this.lblOutputFile = new System.Windows.Forms.Label();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnComCheck = new System.Windows.Forms.Button();
            this.btnOpenOutput = new System.Windows.Forms.Button();
            this.btnOpenCmdLog = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblCtl
            // 
            this.lblCtl.AutoSize = true;
            this.lblCtl.Location = new System.Drawing.Point(12, 15);
            this.lblCtl.Name = "lblCtl";
            this.lblCtl.Text = "Panel model";
            // 
            // cmbCtl
            // 
            this.cmbCtl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCtl.Location = new System.Drawing.Point(160, 12);
            this.cmbCtl.Name = "cmbCtl";
            this.cmbCtl.Size = new System.Drawing.Size(220, 20);
            this.cmbCtl.TabIndex = 0;
            // 
            // lblFirstCh
            // 
            this.lblFirstCh.AutoSize = true;
            this.lblFirstCh.Location = new System.Drawing.Point(12, 43);
            this.lblFirstCh.Name = "lblFirstCh";
            this.lblFirstCh.Text = "First cardholder";
            // 
            // txtFirstCh
            // 
            this.txtFirstCh.Location = new System.Drawing.Point(160, 40);
            this.txtFirstCh.Name = "txtFirstCh";
            this.txtFirstCh.Size = new System.Drawing.Size(160, 20);
            this.txtFirstCh.TabIndex = 1;
            this.txtFirstCh.Text = "1";
            // 
            // lblTotalCh
            // 
            this.lblTotalCh.AutoSize = true;
            this.lblTotalCh.Location = new System.Drawing.Point(12, 71);
            this.lblTotalCh.Name = "lblTotalCh";
            this.lblTotalCh.Text = "Number of cardholders";
            // 
            // txtTotalCh
            // 
            this.txtTotalCh.Location = new System.Drawing.Point(160, 68);
            this.txtTotalCh.Name = "txtTotalCh";
            this.txtTotalCh.Size = new System.Drawing.Size(160, 20);
            this.txtTotalCh.TabIndex = 2;
            this.txtTotalCh.Text = "10";
            // 
            // lblCom
            // 
            this.lblCom.AutoSize = true;
            this.lblCom.Location = new System.Drawing.Point(12, 99);
            this.lblCom.Name = "lblCom";
            this.lblCom.Text = "COM port";
            // 
            // txtCom
            // 
            this.txtCom.Location = new System.Drawing.Point(160, 96);
            this.txtCom.Name = "txtCom";
            this.txtCom.Size = new System.Drawing.Size(160, 20);
            this.txtCom.TabIndex = 3;
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(12, 127);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Text = "Baud rate";
            // 
            // cmbBaud
            // 
            this.cmbBaud.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbBaud.Location = new System.Drawing.Point(160, 124);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(160, 20);
            this.cmbBaud.TabIndex = 4;
            this.cmbBaud.Text = "9600";
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(12, 155);
            this.lblIp.Name = "lblIp";
            this.lblIp.Text = "IP address";
            // 
            // txtIp
            // 
            this.txtIp.Location = new System.Drawing.Point(160, 152);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(160, 20);
            this.txtIp.TabIndex = 5;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 183);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "TCP port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(160, 180);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(160, 20);
            this.txtPort.TabIndex = 6;
            // 
            // lblCtlAddr
            // 
            this.lblCtlAddr.AutoSize = true;
            this.lblCtlAddr.Location = new System.Drawing.Point(12, 211);
            this.lblCtlAddr.Name = "lblCtlAddr";
            this.lblCtlAddr.Text = "Controller address";
            // 
            // txtCtlAddr
            // 
            this.txtCtlAddr.Location = new System.Drawing.Point(160, 208);
            this.txtCtlAddr.Name = "txtCtlAddr";
            this.txtCtlAddr.Size = new System.Drawing.Size(160, 20);
            this.txtCtlAddr.TabIndex = 7;
            this.txtCtlAddr.Text = "0";
            // 
            // lblWaitingDelay
            // 
            this.lblWaitingDelay.AutoSize = true;
            this.lblWaitingDelay.Location = new System.Drawing.Point(12, 239);
            this.lblWaitingDelay.Name = "lblWaitingDelay";
            this.lblWaitingDelay.Text = "Waiting delay (ms)";
            // 
            // txtWaitingDelay
            // 
            this.txtWaitingDelay.Location = new System.Drawing.Point(160, 236);
            this.txtWaitingDelay.Name = "txtWaitingDelay";
            this.txtWaitingDelay.Size = new System.Drawing.Size(160, 20);
            this.txtWaitingDelay.TabIndex = 8;
            this.txtWaitingDelay.Text = "300";
            // 
            // lblProtocol
            // 
            this.lblProtocol.AutoSize = true;
            this.lblProtocol.Location = new System.Drawing.Point(12, 267);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Text = "Protocol";
            // 
            // txtProtocol
            // 
            this.txtProtocol.Location = new System.Drawing.Point(160, 264);
            this.txtProtocol.Name = "txtProtocol";
            this.txtProtocol.Size = new System.Drawing.Size(160, 20);
            this.txtProtocol.TabIndex = 9;
            this.txtProtocol.Text = "40";
            // 
            // lblOutputFile
            // 
            this.lblOutputFile.AutoSize = true;
            this.lblOutputFile.Location = new System.Drawing.Point(12, 295);
            this.lblOutputFile.Name = "lblOutputFile";
            this.lblOutputFile.Text = "Output file";
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.Location = new System.Drawing.Point(160, 292);
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.Size = new System.Drawing.Size(160, 20);
            this.txtOutputFile.TabIndex = 10;
            this.txtOutputFile.Text = "output.txt";
            // 
            // btnRead
            // 
            this.btnRead.Image = global::ReadRAM.Properties.Resources.ram;
            this.btnRead.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRead.Location = new System.Drawing.Point(400, 12);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(200, 36);
            this.btnRead.TabIndex = 11;
            this.btnRead.Text = "Read";
            this.btnRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnComCheck
            // 
            this.btnComCheck.Image = global::ReadRAM.Properties.Resources.chip1;
            this.btnComCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnComCheck.Location = new System.Drawing.Point(400, 56);
            this.btnComCheck.Name = "btnComCheck";
            this.btnComCheck.Size = new System.Drawing.Size(200, 36);
            this.btnComCheck.TabIndex = 12;
            this.btnComCheck.Text = "Check communication";
            this.btnComCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnComCheck.UseVisualStyleBackColor = true;
            this.btnComCheck.Click += new System.EventHandler(this.btnComCheck_Click);
            // 
            // btnOpenOutput
            // 
            this.btnOpenOutput.Image = global::ReadRAM.Properties.Resources.notepad;
            this.btnOpenOutput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenOutput.Location = new System.Drawing.Point(400, 100);
            this.btnOpenOutput.Name = "btnOpenOutput";
            this.btnOpenOutput.Size = new System.Drawing.Size(200, 36);
            this.btnOpenOutput.TabIndex = 13;
            this.btnOpenOutput.Text = "Open output file";
            this.btnOpenOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenOutput.UseVisualStyleBackColor = true;
            this.btnOpenOutput.Click += new System.EventHandler(this.btnOpenOutput_Click);
            // 
            // btnOpenCmdLog
            // 
            this.btnOpenCmdLog.Image = global::ReadRAM.Properties.Resources.notepad3;
            this.btnOpenCmdLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenCmdLog.Location = new System.Drawing.Point(400, 144);
            this.btnOpenCmdLog.Name = "btnOpenCmdLog";
            this.btnOpenCmdLog.Size = new System.Drawing.Size(200, 36);
            this.btnOpenCmdLog.TabIndex = 14;
            this.btnOpenCmdLog.Text = "Open command log";
            this.btnOpenCmdLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenCmdLog.UseVisualStyleBackColor = true;
            this.btnOpenCmdLog.Click += new System.EventHandler(this.btnOpenCmdLog_Click);
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(12, 324);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(588, 160);
            this.txtLog.TabIndex = 15;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 496);
            this.Controls.Add(this.lblCtl);
            this.Controls.Add(this.cmbCtl);
            this.Controls.Add(this.lblFirstCh);
            this.Controls.Add(this.txtFirstCh);
            this.Controls.Add(this.lblTotalCh);
            this.Controls.Add(this.txtTotalCh);
            this.Controls.Add(this.lblCom);
            this.Controls.Add(this.txtCom);
            this.Controls.Add(this.lblBaud);
            this.Controls.Add(this.cmbBaud);
            this.Controls.Add(this.lblIp);
            this.Controls.Add(this.txtIp);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblCtlAddr);
            this.Controls.Add(this.txtCtlAddr);
            this.Controls.Add(this.lblWaitingDelay);
            this.Controls.Add(this.txtWaitingDelay);
            this.Controls.Add(this.lblProtocol);
            this.Controls.Add(this.txtProtocol);
            this.Controls.Add(this.lblOutputFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnComCheck);
            this.Controls.Add(this.btnOpenOutput);
            this.Controls.Add(this.btnOpenCmdLog);
            this.Controls.Add(this.txtLog);
            this.Name = "MainForm";
            this.Text = "ReadRAM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblCtl;
        internal System.Windows.Forms.ComboBox cmbCtl;
        internal System.Windows.Forms.Label lblFirstCh;
        internal System.Windows.Forms.TextBox txtFirstCh;
        internal System.Windows.Forms.Label lblTotalCh;
        internal System.Windows.Forms.TextBox txtTotalCh;
        internal System.Windows.Forms.Label lblCom;
        internal System.Windows.Forms.TextBox txtCom;
        internal System.Windows.Forms.Label lblBaud;
        internal System.Windows.Forms.ComboBox cmbBaud;
        internal System.Windows.Forms.Label lblIp;
        internal System.Windows.Forms.TextBox txtIp;
        internal System.Windows.Forms.Label lblPort;
        internal System.Windows.Forms.TextBox txtPort;
        internal System.Windows.Forms.Label lblCtlAddr;
        internal System.Windows.Forms.TextBox txtCtlAddr;
        internal System.Windows.Forms.Label lblWaitingDelay;
        internal System.Windows.Forms.TextBox txtWaitingDelay;
        internal System.Windows.Forms.Label lblProtocol;
        internal System.Windows.Forms.TextBox txtProtocol;
        internal System.Windows.Forms.Label lblOutputFile;
        internal System.Windows.Forms.TextBox txtOutputFile;
        internal System.Windows.Forms.Button btnRead;
        internal System.Windows.Forms.Button btnComCheck;
        internal System.Windows.Forms.Button btnOpenOutput;
        internal System.Windows.Forms.Button btnOpenCmdLog;
        internal System.Windows.Forms.TextBox txtLog;
    }
}
