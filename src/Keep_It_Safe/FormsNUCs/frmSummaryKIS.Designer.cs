namespace Keep_It_Safe.FormsNUCs
{
    partial class frmSummaryKIS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSummaryKIS));
            this.lblSystem = new System.Windows.Forms.Label();
            this.lblPricacy = new System.Windows.Forms.Label();
            this.lblInternetAcvtivity = new System.Windows.Forms.Label();
            this.lblTotalThreads = new System.Windows.Forms.Label();
            this.lblTotalPrivacy = new System.Windows.Forms.Label();
            this.lblTotalInternet = new System.Windows.Forms.Label();
            this.lblSystemThread = new System.Windows.Forms.Label();
            this.lblPrivacy = new System.Windows.Forms.Label();
            this.lblInternet = new System.Windows.Forms.Label();
            this.ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnMinimize = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.btnSnapShot = new System.Windows.Forms.PictureBox();
            this.btnProgram = new System.Windows.Forms.PictureBox();
            this.btnSummary = new System.Windows.Forms.PictureBox();
            this.lblleftTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblPrograms = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblSession = new System.Windows.Forms.Label();
            this.lblSecurity = new System.Windows.Forms.Label();
            this.btnNewVersion = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.lvProcesses = new System.Windows.Forms.ListView();
            this.cntxmnuNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSurf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnload = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btnMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSnapShot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSummary)).BeginInit();
            this.cntxmnuNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSystem
            // 
            this.lblSystem.AutoSize = true;
            this.lblSystem.BackColor = System.Drawing.Color.Transparent;
            this.lblSystem.Font = new System.Drawing.Font("Calibri", 9F);
            this.lblSystem.ForeColor = System.Drawing.Color.Black;
            this.lblSystem.Location = new System.Drawing.Point(240, 157);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(138, 14);
            this.lblSystem.TabIndex = 59;
            this.lblSystem.Text = "System Threats Trackled";
            // 
            // lblPricacy
            // 
            this.lblPricacy.AutoSize = true;
            this.lblPricacy.BackColor = System.Drawing.Color.Transparent;
            this.lblPricacy.Font = new System.Drawing.Font("Calibri", 9F);
            this.lblPricacy.ForeColor = System.Drawing.Color.Black;
            this.lblPricacy.Location = new System.Drawing.Point(240, 134);
            this.lblPricacy.Name = "lblPricacy";
            this.lblPricacy.Size = new System.Drawing.Size(144, 14);
            this.lblPricacy.TabIndex = 58;
            this.lblPricacy.Text = "Privacy Threats Prevented";
            // 
            // lblInternetAcvtivity
            // 
            this.lblInternetAcvtivity.AutoSize = true;
            this.lblInternetAcvtivity.BackColor = System.Drawing.Color.Transparent;
            this.lblInternetAcvtivity.Font = new System.Drawing.Font("Calibri", 9F);
            this.lblInternetAcvtivity.ForeColor = System.Drawing.Color.Black;
            this.lblInternetAcvtivity.Location = new System.Drawing.Point(240, 111);
            this.lblInternetAcvtivity.Name = "lblInternetAcvtivity";
            this.lblInternetAcvtivity.Size = new System.Drawing.Size(150, 14);
            this.lblInternetAcvtivity.TabIndex = 57;
            this.lblInternetAcvtivity.Text = "Internet Checks Performed";
            // 
            // lblTotalThreads
            // 
            this.lblTotalThreads.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalThreads.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lblTotalThreads.ForeColor = System.Drawing.Color.Black;
            this.lblTotalThreads.Location = new System.Drawing.Point(615, 157);
            this.lblTotalThreads.Name = "lblTotalThreads";
            this.lblTotalThreads.Size = new System.Drawing.Size(59, 17);
            this.lblTotalThreads.TabIndex = 65;
            // 
            // lblTotalPrivacy
            // 
            this.lblTotalPrivacy.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPrivacy.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lblTotalPrivacy.ForeColor = System.Drawing.Color.Black;
            this.lblTotalPrivacy.Location = new System.Drawing.Point(615, 133);
            this.lblTotalPrivacy.Name = "lblTotalPrivacy";
            this.lblTotalPrivacy.Size = new System.Drawing.Size(59, 17);
            this.lblTotalPrivacy.TabIndex = 64;
            // 
            // lblTotalInternet
            // 
            this.lblTotalInternet.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalInternet.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lblTotalInternet.ForeColor = System.Drawing.Color.Black;
            this.lblTotalInternet.Location = new System.Drawing.Point(615, 109);
            this.lblTotalInternet.Name = "lblTotalInternet";
            this.lblTotalInternet.Size = new System.Drawing.Size(59, 17);
            this.lblTotalInternet.TabIndex = 63;
            // 
            // lblSystemThread
            // 
            this.lblSystemThread.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemThread.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lblSystemThread.ForeColor = System.Drawing.Color.Black;
            this.lblSystemThread.Location = new System.Drawing.Point(506, 157);
            this.lblSystemThread.Name = "lblSystemThread";
            this.lblSystemThread.Size = new System.Drawing.Size(59, 17);
            this.lblSystemThread.TabIndex = 62;
            // 
            // lblPrivacy
            // 
            this.lblPrivacy.BackColor = System.Drawing.Color.Transparent;
            this.lblPrivacy.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lblPrivacy.ForeColor = System.Drawing.Color.Black;
            this.lblPrivacy.Location = new System.Drawing.Point(506, 133);
            this.lblPrivacy.Name = "lblPrivacy";
            this.lblPrivacy.Size = new System.Drawing.Size(59, 17);
            this.lblPrivacy.TabIndex = 61;
            // 
            // lblInternet
            // 
            this.lblInternet.BackColor = System.Drawing.Color.Transparent;
            this.lblInternet.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lblInternet.ForeColor = System.Drawing.Color.Black;
            this.lblInternet.Location = new System.Drawing.Point(506, 108);
            this.lblInternet.Name = "lblInternet";
            this.lblInternet.Size = new System.Drawing.Size(59, 17);
            this.lblInternet.TabIndex = 60;
            // 
            // ilIcons
            // 
            this.ilIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnMinimize
            // 
            this.btnMinimize.BackgroundImage = global::Keep_It_Safe.Properties.Resources.MinimizeNormal;
            this.btnMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMinimize.Location = new System.Drawing.Point(656, 5);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(28, 19);
            this.btnMinimize.TabIndex = 70;
            this.btnMinimize.TabStop = false;
            this.btnMinimize.MouseLeave += new System.EventHandler(this.btnMinimize_MouseLeave);
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            this.btnMinimize.MouseEnter += new System.EventHandler(this.btnMinimize_MouseEnter);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::Keep_It_Safe.Properties.Resources.CloseNormal;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(684, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 19);
            this.btnClose.TabIndex = 69;
            this.btnClose.TabStop = false;
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnClose_MouseEnter);
            // 
            // btnSnapShot
            // 
            this.btnSnapShot.BackColor = System.Drawing.Color.Transparent;
            this.btnSnapShot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSnapShot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSnapShot.Location = new System.Drawing.Point(8, 151);
            this.btnSnapShot.Name = "btnSnapShot";
            this.btnSnapShot.Size = new System.Drawing.Size(142, 33);
            this.btnSnapShot.TabIndex = 73;
            this.btnSnapShot.TabStop = false;
            this.btnSnapShot.Click += new System.EventHandler(this.btnSnapShot_Click);
            // 
            // btnProgram
            // 
            this.btnProgram.BackColor = System.Drawing.Color.Transparent;
            this.btnProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnProgram.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProgram.Location = new System.Drawing.Point(8, 117);
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size(142, 33);
            this.btnProgram.TabIndex = 72;
            this.btnProgram.TabStop = false;
            this.btnProgram.Click += new System.EventHandler(this.btnProgram_Click);
            // 
            // btnSummary
            // 
            this.btnSummary.BackColor = System.Drawing.Color.Transparent;
            this.btnSummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSummary.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSummary.Location = new System.Drawing.Point(8, 85);
            this.btnSummary.Name = "btnSummary";
            this.btnSummary.Size = new System.Drawing.Size(142, 33);
            this.btnSummary.TabIndex = 71;
            this.btnSummary.TabStop = false;
            // 
            // lblleftTitle
            // 
            this.lblleftTitle.AutoSize = true;
            this.lblleftTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblleftTitle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblleftTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblleftTitle.Location = new System.Drawing.Point(12, 43);
            this.lblleftTitle.Name = "lblleftTitle";
            this.lblleftTitle.Size = new System.Drawing.Size(148, 19);
            this.lblleftTitle.TabIndex = 74;
            this.lblleftTitle.Text = "selriTec Internet Shield";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitle.Location = new System.Drawing.Point(232, 56);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(135, 18);
            this.lblTitle.TabIndex = 75;
            this.lblTitle.Text = "selriTec Internet Shield";
            // 
            // lblPrograms
            // 
            this.lblPrograms.AutoSize = true;
            this.lblPrograms.BackColor = System.Drawing.Color.Transparent;
            this.lblPrograms.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblPrograms.ForeColor = System.Drawing.Color.DimGray;
            this.lblPrograms.Location = new System.Drawing.Point(232, 210);
            this.lblPrograms.Name = "lblPrograms";
            this.lblPrograms.Size = new System.Drawing.Size(64, 17);
            this.lblPrograms.TabIndex = 76;
            this.lblPrograms.Text = "Programs";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.DimGray;
            this.lblTotal.Location = new System.Drawing.Point(615, 85);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(38, 17);
            this.lblTotal.TabIndex = 79;
            this.lblTotal.Text = "Total";
            // 
            // lblSession
            // 
            this.lblSession.AutoSize = true;
            this.lblSession.BackColor = System.Drawing.Color.Transparent;
            this.lblSession.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblSession.ForeColor = System.Drawing.Color.DimGray;
            this.lblSession.Location = new System.Drawing.Point(506, 85);
            this.lblSession.Name = "lblSession";
            this.lblSession.Size = new System.Drawing.Size(53, 17);
            this.lblSession.TabIndex = 78;
            this.lblSession.Text = "Session";
            // 
            // lblSecurity
            // 
            this.lblSecurity.AutoSize = true;
            this.lblSecurity.BackColor = System.Drawing.Color.Transparent;
            this.lblSecurity.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblSecurity.ForeColor = System.Drawing.Color.DimGray;
            this.lblSecurity.Location = new System.Drawing.Point(232, 85);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(56, 17);
            this.lblSecurity.TabIndex = 77;
            this.lblSecurity.Text = "Security";
            // 
            // btnNewVersion
            // 
            this.btnNewVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnNewVersion.Location = new System.Drawing.Point(526, 52);
            this.btnNewVersion.Name = "btnNewVersion";
            this.btnNewVersion.Size = new System.Drawing.Size(174, 23);
            this.btnNewVersion.TabIndex = 80;
            this.btnNewVersion.Text = "New version available";
            this.btnNewVersion.UseVisualStyleBackColor = false;
            this.btnNewVersion.Visible = false;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point(461, 52);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(239, 23);
            this.lblVersion.TabIndex = 81;
            this.lblVersion.Text = "lblNewVersion";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblVersion.Visible = false;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 10000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // lvProcesses
            // 
            this.lvProcesses.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.lvProcesses.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lvProcesses.LargeImageList = this.ilIcons;
            this.lvProcesses.Location = new System.Drawing.Point(232, 235);
            this.lvProcesses.Name = "lvProcesses";
            this.lvProcesses.Size = new System.Drawing.Size(469, 125);
            this.lvProcesses.TabIndex = 82;
            this.lvProcesses.UseCompatibleStateImageBehavior = false;
            // 
            // cntxmnuNotify
            // 
            this.cntxmnuNotify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cntxmnuNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.mnuSurf,
            this.mnuUnload});
            this.cntxmnuNotify.Name = "cntxmnuNotify";
            this.cntxmnuNotify.Size = new System.Drawing.Size(237, 70);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(236, 22);
            this.mnuOpen.Text = "Open";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuSurf
            // 
            this.mnuSurf.Name = "mnuSurf";
            this.mnuSurf.Size = new System.Drawing.Size(236, 22);
            this.mnuSurf.Text = "Surf out of selriTec Internet Shield";
            this.mnuSurf.Click += new System.EventHandler(this.mnuSurf_Click);
            // 
            // mnuUnload
            // 
            this.mnuUnload.Name = "mnuUnload";
            this.mnuUnload.Size = new System.Drawing.Size(236, 22);
            this.mnuUnload.Text = "Unload";
            this.mnuUnload.Click += new System.EventHandler(this.mnuUnload_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cntxmnuNotify;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "selriTec Internet Shield";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // frmSummaryKIS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Keep_It_Safe.Properties.Resources.summaryIIS;
            this.ClientSize = new System.Drawing.Size(732, 406);
            this.Controls.Add(this.lvProcesses);
            this.Controls.Add(this.btnNewVersion);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblSession);
            this.Controls.Add(this.lblSecurity);
            this.Controls.Add(this.lblleftTitle);
            this.Controls.Add(this.lblPrograms);
            this.Controls.Add(this.btnSnapShot);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnProgram);
            this.Controls.Add(this.btnSummary);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTotalInternet);
            this.Controls.Add(this.lblTotalThreads);
            this.Controls.Add(this.lblTotalPrivacy);
            this.Controls.Add(this.lblSystemThread);
            this.Controls.Add(this.lblPrivacy);
            this.Controls.Add(this.lblInternet);
            this.Controls.Add(this.lblSystem);
            this.Controls.Add(this.lblPricacy);
            this.Controls.Add(this.lblInternetAcvtivity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSummaryKIS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "selriTec Internet Shield";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmSummaryKIS_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSummaryKIS_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSnapShot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSummary)).EndInit();
            this.cntxmnuNotify.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSystem;
        private System.Windows.Forms.Label lblPricacy;
        private System.Windows.Forms.Label lblInternetAcvtivity;
        private System.Windows.Forms.Label lblTotalThreads;
        private System.Windows.Forms.Label lblTotalPrivacy;
        private System.Windows.Forms.Label lblTotalInternet;
        private System.Windows.Forms.Label lblSystemThread;
        private System.Windows.Forms.Label lblPrivacy;
        private System.Windows.Forms.Label lblInternet;
        private System.Windows.Forms.ImageList ilIcons;
        private System.Windows.Forms.PictureBox btnMinimize;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.PictureBox btnSnapShot;
        private System.Windows.Forms.PictureBox btnProgram;
        private System.Windows.Forms.PictureBox btnSummary;
        private System.Windows.Forms.Label lblleftTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblPrograms;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblSession;
        private System.Windows.Forms.Label lblSecurity;
        private System.Windows.Forms.Button btnNewVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.ListView lvProcesses;
        private System.Windows.Forms.ContextMenuStrip cntxmnuNotify;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuSurf;
        private System.Windows.Forms.ToolStripMenuItem mnuUnload;
        private System.Windows.Forms.NotifyIcon notifyIcon;
    }
}
