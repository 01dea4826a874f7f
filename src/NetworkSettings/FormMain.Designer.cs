namespace NetworkSettings
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.ts = new System.Windows.Forms.ToolStrip();
            this.lblPort = new System.Windows.Forms.ToolStripLabel();
            this.cbPort = new System.Windows.Forms.ToolStripComboBox();
            this.lblBaud = new System.Windows.Forms.ToolStripLabel();
            this.cbBaud = new System.Windows.Forms.ToolStripComboBox();
            this.butFindFU = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ssBot = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsEmpty = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.butReadNetwork = new System.Windows.Forms.Button();
            this.butSaveNetwork = new System.Windows.Forms.Button();
            this.chDHCP = new System.Windows.Forms.CheckBox();
            this.tab = new System.Windows.Forms.TabControl();
            this.tpZfp = new System.Windows.Forms.TabPage();
            this.tbZfpPass = new System.Windows.Forms.TextBox();
            this.butLoadZfp = new System.Windows.Forms.Button();
            this.butSaveZfp = new System.Windows.Forms.Button();
            this.chEnableZfp = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tpNetwork = new System.Windows.Forms.TabPage();
            this.tbGateWay = new NetworkSettings.TextBoxIP();
            this.tbDNS = new NetworkSettings.TextBoxIP();
            this.tbNetMask = new NetworkSettings.TextBoxIP();
            this.tbIP = new NetworkSettings.TextBoxIP();
            this.ts.SuspendLayout();
            this.ssBot.SuspendLayout();
            this.tab.SuspendLayout();
            this.tpZfp.SuspendLayout();
            this.tpNetwork.SuspendLayout();
            this.SuspendLayout();
            // 
            // ts
            // 
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPort,
            this.cbPort,
            this.lblBaud,
            this.cbBaud,
            this.butFindFU,
            this.toolStripSeparator1});
            this.ts.Location = new System.Drawing.Point(0, 0);
            this.ts.Name = "ts";
            this.ts.Size = new System.Drawing.Size(491, 25);
            this.ts.TabIndex = 0;
            this.ts.Text = "ts";
            // 
            // lblPort
            // 
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 22);
            this.lblPort.Text = "Port";
            // 
            // cbPort
            // 
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(75, 25);
            // 
            // lblBaud
            // 
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new System.Drawing.Size(34, 22);
            this.lblBaud.Text = "Baud";
            // 
            // cbBaud
            // 
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(75, 25);
            // 
            // butFindFU
            // 
            this.butFindFU.Image = global::NetworkSettings.Properties.Resources.view;
            this.butFindFU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butFindFU.Name = "butFindFU";
            this.butFindFU.Size = new System.Drawing.Size(62, 22);
            this.butFindFU.Text = "Search";
            this.butFindFU.Click += new System.EventHandler(this.butFindFU_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ssBot
            // 
            this.ssBot.AutoSize = false;
            this.ssBot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsEmpty,
            this.tsVer});
            this.ssBot.Location = new System.Drawing.Point(0, 200);
            this.ssBot.Name = "ssBot";
            this.ssBot.Size = new System.Drawing.Size(491, 30);
            this.ssBot.TabIndex = 6;
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(0, 25);
            this.tsInfo.Click += new System.EventHandler(this.tsInfo_Click);
            // 
            // tsEmpty
            // 
            this.tsEmpty.Name = "tsEmpty";
            this.tsEmpty.Size = new System.Drawing.Size(452, 25);
            this.tsEmpty.Spring = true;
            // 
            // tsVer
            // 
            this.tsVer.Name = "tsVer";
            this.tsVer.Size = new System.Drawing.Size(24, 25);
            this.tsVer.Text = "Ver";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "IP";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Netmask";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "DNS";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Gateway";
            // 
            // butReadNetwork
            // 
            this.butReadNetwork.Location = new System.Drawing.Point(302, 111);
            this.butReadNetwork.Name = "butReadNetwork";
            this.butReadNetwork.Size = new System.Drawing.Size(66, 23);
            this.butReadNetwork.TabIndex = 1;
            this.butReadNetwork.Text = "Load";
            this.butReadNetwork.UseVisualStyleBackColor = true;
            this.butReadNetwork.Click += new System.EventHandler(this.butRead_Click);
            // 
            // butSaveNetwork
            // 
            this.butSaveNetwork.Location = new System.Drawing.Point(388, 111);
            this.butSaveNetwork.Name = "butSaveNetwork";
            this.butSaveNetwork.Size = new System.Drawing.Size(66, 23);
            this.butSaveNetwork.TabIndex = 7;
            this.butSaveNetwork.Text = "Save";
            this.butSaveNetwork.UseVisualStyleBackColor = true;
            this.butSaveNetwork.Click += new System.EventHandler(this.butSave_Click);
            // 
            // chDHCP
            // 
            this.chDHCP.AutoSize = true;
            this.chDHCP.Location = new System.Drawing.Point(103, 8);
            this.chDHCP.Name = "chDHCP";
            this.chDHCP.Size = new System.Drawing.Size(84, 17);
            this.chDHCP.TabIndex = 6;
            this.chDHCP.Text = "DHCP client";
            this.chDHCP.UseVisualStyleBackColor = true;
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tpZfp);
            this.tab.Controls.Add(this.tpNetwork);
            this.tab.Location = new System.Drawing.Point(0, 28);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(491, 169);
            this.tab.TabIndex = 15;
            // 
            // tpZfp
            // 
            this.tpZfp.Controls.Add(this.tbZfpPass);
            this.tpZfp.Controls.Add(this.butLoadZfp);
            this.tpZfp.Controls.Add(this.butSaveZfp);
            this.tpZfp.Controls.Add(this.chEnableZfp);
            this.tpZfp.Controls.Add(this.label5);
            this.tpZfp.Location = new System.Drawing.Point(4, 22);
            this.tpZfp.Name = "tpZfp";
            this.tpZfp.Size = new System.Drawing.Size(483, 143);
            this.tpZfp.TabIndex = 0;
            this.tpZfp.Text = "ZFP settings";
            this.tpZfp.UseVisualStyleBackColor = true;
            // 
            // tbZfpPass
            // 
            this.tbZfpPass.Location = new System.Drawing.Point(145, 32);
            this.tbZfpPass.Name = "tbZfpPass";
            this.tbZfpPass.Size = new System.Drawing.Size(155, 20);
            this.tbZfpPass.TabIndex = 14;
            // 
            // butLoadZfp
            // 
            this.butLoadZfp.Location = new System.Drawing.Point(302, 111);
            this.butLoadZfp.Name = "butLoadZfp";
            this.butLoadZfp.Size = new System.Drawing.Size(66, 23);
            this.butLoadZfp.TabIndex = 12;
            this.butLoadZfp.Text = "Load";
            this.butLoadZfp.UseVisualStyleBackColor = true;
            this.butLoadZfp.Click += new System.EventHandler(this.butLoadZfp_Click);
            // 
            // butSaveZfp
            // 
            this.butSaveZfp.Location = new System.Drawing.Point(388, 111);
            this.butSaveZfp.Name = "butSaveZfp";
            this.butSaveZfp.Size = new System.Drawing.Size(66, 23);
            this.butSaveZfp.TabIndex = 13;
            this.butSaveZfp.Text = "Save";
            this.butSaveZfp.UseVisualStyleBackColor = true;
            this.butSaveZfp.Click += new System.EventHandler(this.butSaveZfp_Click);
            // 
            // chEnableZfp
            // 
            this.chEnableZfp.AutoSize = true;
            this.chEnableZfp.Location = new System.Drawing.Point(145, 64);
            this.chEnableZfp.Name = "chEnableZfp";
            this.chEnableZfp.Size = new System.Drawing.Size(155, 17);
            this.chEnableZfp.TabIndex = 10;
            this.chEnableZfp.Text = "Enable ZFP on LAN / WIFI";
            this.chEnableZfp.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "LAN / WIFI password";
            // 
            // tpNetwork
            // 
            this.tpNetwork.Controls.Add(this.chDHCP);
            this.tpNetwork.Controls.Add(this.label1);
            this.tpNetwork.Controls.Add(this.label2);
            this.tpNetwork.Controls.Add(this.label3);
            this.tpNetwork.Controls.Add(this.label4);
            this.tpNetwork.Controls.Add(this.butReadNetwork);
            this.tpNetwork.Controls.Add(this.butSaveNetwork);
            this.tpNetwork.Controls.Add(this.tbGateWay);
            this.tpNetwork.Controls.Add(this.tbDNS);
            this.tpNetwork.Controls.Add(this.tbNetMask);
            this.tpNetwork.Controls.Add(this.tbIP);
            this.tpNetwork.Location = new System.Drawing.Point(4, 22);
            this.tpNetwork.Name = "tpNetwork";
            this.tpNetwork.Size = new System.Drawing.Size(483, 143);
            this.tpNetwork.TabIndex = 0;
            this.tpNetwork.Text = "Network settings";
            this.tpNetwork.UseVisualStyleBackColor = true;
            // 
            // tbGateWay
            // 
            this.tbGateWay.Location = new System.Drawing.Point(99, 110);
            this.tbGateWay.Name = "tbGateWay";
            this.tbGateWay.Size = new System.Drawing.Size(179, 27);
            this.tbGateWay.TabIndex = 5;
            // 
            // tbDNS
            // 
            this.tbDNS.Location = new System.Drawing.Point(99, 84);
            this.tbDNS.Name = "tbDNS";
            this.tbDNS.Size = new System.Drawing.Size(179, 27);
            this.tbDNS.TabIndex = 4;
            // 
            // tbNetMask
            // 
            this.tbNetMask.Location = new System.Drawing.Point(99, 58);
            this.tbNetMask.Name = "tbNetMask";
            this.tbNetMask.Size = new System.Drawing.Size(179, 27);
            this.tbNetMask.TabIndex = 3;
            // 
            // tbIP
            // 
            this.tbIP.Location = new System.Drawing.Point(99, 31);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(179, 27);
            this.tbIP.TabIndex = 2;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 230);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.ssBot);
            this.Controls.Add(this.ts);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZFP / Network settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            this.ssBot.ResumeLayout(false);
            this.ssBot.PerformLayout();
            this.tab.ResumeLayout(false);
            this.tpZfp.ResumeLayout(false);
            this.tpZfp.PerformLayout();
            this.tpNetwork.ResumeLayout(false);
            this.tpNetwork.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip ts;
        private System.Windows.Forms.ToolStripLabel lblPort;
        private System.Windows.Forms.ToolStripComboBox cbPort;
        private System.Windows.Forms.ToolStripLabel lblBaud;
        private System.Windows.Forms.ToolStripComboBox cbBaud;
        private System.Windows.Forms.ToolStripButton butFindFU;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip ssBot;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.ToolStripStatusLabel tsEmpty;
        private System.Windows.Forms.ToolStripStatusLabel tsVer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button butReadNetwork;
        private System.Windows.Forms.Button butSaveNetwork;
        private System.Windows.Forms.CheckBox chDHCP;
        private TextBoxIP tbIP;
        private TextBoxIP tbNetMask;
        private TextBoxIP tbDNS;
        private TextBoxIP tbGateWay;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tpNetwork;
        private System.Windows.Forms.TabPage tpZfp;
        private System.Windows.Forms.CheckBox chEnableZfp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button butLoadZfp;
        private System.Windows.Forms.Button butSaveZfp;
        private System.Windows.Forms.TextBox tbZfpPass;
    }
}
