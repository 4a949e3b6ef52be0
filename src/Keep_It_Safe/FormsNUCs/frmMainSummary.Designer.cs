namespace Keep_It_Safe.FormsNUCs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DorteVio;
    using System.Xml.Serialization;
    using Microsoft.Win32;
    public partial class frmMainSummary : Form
    {
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      private void InitializeComponent()
      {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmMainSummary ) );
            this.btnSummary = new System.Windows.Forms.PictureBox();
            this.btnProgram = new System.Windows.Forms.PictureBox();
            this.LeftWorkareaTop = new System.Windows.Forms.PictureBox();
            this.btnSnapShot = new System.Windows.Forms.PictureBox();
            this.RightWorkarea = new System.Windows.Forms.PictureBox();
            this.lvProcesses = new System.Windows.Forms.ListView();
            this.ilIcons = new System.Windows.Forms.ImageList( this.components );
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSystem = new System.Windows.Forms.Label();
            this.lblPricacy = new System.Windows.Forms.Label();
            this.lblInternetAcvtivity = new System.Windows.Forms.Label();
            this.lblTotalInternet = new System.Windows.Forms.Label();
            this.lblTotalThreads = new System.Windows.Forms.Label();
            this.lblTotalPrivacy = new System.Windows.Forms.Label();
            this.lblSystemThread = new System.Windows.Forms.Label();
            this.lblPrivacy = new System.Windows.Forms.Label();
            this.lblInternet = new System.Windows.Forms.Label();
            this.btnNewVersion = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cntxmnuNotify = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSurf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnload = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon( this.components );
            this.refreshTimer = new System.Windows.Forms.Timer( this.components );
            this.btnMinimize = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList( this.components );
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.lstVirtualizedFiles = new System.Windows.Forms.ListBox();
            this.listView = new System.Windows.Forms.ListView();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.ProgramTimer = new System.Windows.Forms.Timer( this.components );
            this.lblStatusbarMsg = new System.Windows.Forms.Label();
            this.btnPolicy = new System.Windows.Forms.Button();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.btnEventLog = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.btnSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftWorkareaTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSnapShot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightWorkarea)).BeginInit();
            this.cntxmnuNotify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSummary
            // 
            this.btnSummary.BackgroundImage = global::Keep_It_Safe.Properties.Resources.summary_btn;
            this.btnSummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSummary.Location = new System.Drawing.Point( 11, 83 );
            this.btnSummary.Name = "btnSummary";
            this.btnSummary.Size = new System.Drawing.Size( 212, 33 );
            this.btnSummary.TabIndex = 7;
            this.btnSummary.TabStop = false;
            this.btnSummary.MouseLeave += new System.EventHandler( this.btnSummary_MouseLeave );
            this.btnSummary.Click += new System.EventHandler( this.btnSummary_Click );
            this.btnSummary.MouseHover += new System.EventHandler( this.btnSummary_MouseHover );
            // 
            // btnProgram
            // 
            this.btnProgram.BackgroundImage = global::Keep_It_Safe.Properties.Resources.program_btn;
            this.btnProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnProgram.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProgram.Location = new System.Drawing.Point( 11, 116 );
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size( 212, 33 );
            this.btnProgram.TabIndex = 6;
            this.btnProgram.TabStop = false;
            this.btnProgram.MouseLeave += new System.EventHandler( this.btnProgram_MouseLeave );
            this.btnProgram.Click += new System.EventHandler( this.btnProgram_Click );
            this.btnProgram.MouseHover += new System.EventHandler( this.btnProgram_MouseHover );
            // 
            // LeftWorkareaTop
            // 
            this.LeftWorkareaTop.BackgroundImage = global::Keep_It_Safe.Properties.Resources.left_panel;
            this.LeftWorkareaTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LeftWorkareaTop.Location = new System.Drawing.Point( -6, 2 );
            this.LeftWorkareaTop.Name = "LeftWorkareaTop";
            this.LeftWorkareaTop.Size = new System.Drawing.Size( 218, 404 );
            this.LeftWorkareaTop.TabIndex = 5;
            this.LeftWorkareaTop.TabStop = false;
            this.LeftWorkareaTop.MouseDown += new System.Windows.Forms.MouseEventHandler( this.frmMainSummary_MouseDown );
            // 
            // btnSnapShot
            // 
            this.btnSnapShot.BackgroundImage = global::Keep_It_Safe.Properties.Resources.snap_shot_btn;
            this.btnSnapShot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSnapShot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSnapShot.Location = new System.Drawing.Point( 11, 149 );
            this.btnSnapShot.Name = "btnSnapShot";
            this.btnSnapShot.Size = new System.Drawing.Size( 212, 33 );
            this.btnSnapShot.TabIndex = 10;
            this.btnSnapShot.TabStop = false;
            this.btnSnapShot.MouseLeave += new System.EventHandler( this.btnSnapShot_MouseLeave );
            this.btnSnapShot.Click += new System.EventHandler( this.btnSnapShot_Click );
            this.btnSnapShot.MouseHover += new System.EventHandler( this.btnSnapShot_MouseHover );
            // 
            // RightWorkarea
            // 
            this.RightWorkarea.BackColor = System.Drawing.Color.Transparent;
            this.RightWorkarea.BackgroundImage = global::Keep_It_Safe.Properties.Resources.summary_right;
            this.RightWorkarea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RightWorkarea.Location = new System.Drawing.Point( 207, 2 );
            this.RightWorkarea.Name = "RightWorkarea";
            this.RightWorkarea.Size = new System.Drawing.Size( 520, 404 );
            this.RightWorkarea.TabIndex = 11;
            this.RightWorkarea.TabStop = false;
            this.RightWorkarea.MouseDown += new System.Windows.Forms.MouseEventHandler( this.RightWorkarea_MouseDown );
            // 
            // lvProcesses
            // 
            this.lvProcesses.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lvProcesses.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lvProcesses.LargeImageList = this.ilIcons;
            this.lvProcesses.Location = new System.Drawing.Point( 231, 223 );
            this.lvProcesses.Name = "lvProcesses";
            this.lvProcesses.Size = new System.Drawing.Size( 469, 155 );
            this.lvProcesses.SmallImageList = this.ilIcons;
            this.lvProcesses.TabIndex = 91;
            this.lvProcesses.UseCompatibleStateImageBehavior = false;
            // 
            // ilIcons
            // 
            this.ilIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilIcons.ImageSize = new System.Drawing.Size( 32, 32 );
            this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblTitle.Font = new System.Drawing.Font( "Calibri", 11.25F, System.Drawing.FontStyle.Bold );
            this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitle.Location = new System.Drawing.Point( 231, 48 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size( 135, 18 );
            this.lblTitle.TabIndex = 86;
            this.lblTitle.Text = "selriTec Internet Shield";
            // 
            // lblSystem
            // 
            this.lblSystem.AutoSize = true;
            this.lblSystem.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblSystem.Font = new System.Drawing.Font( "Calibri", 9F );
            this.lblSystem.ForeColor = System.Drawing.Color.Black;
            this.lblSystem.Location = new System.Drawing.Point( 240, 148 );
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size( 134, 14 );
            this.lblSystem.TabIndex = 85;
            this.lblSystem.Text = "System Threats Tackled";
            // 
            // lblPricacy
            // 
            this.lblPricacy.AutoSize = true;
            this.lblPricacy.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblPricacy.Font = new System.Drawing.Font( "Calibri", 9F );
            this.lblPricacy.ForeColor = System.Drawing.Color.Black;
            this.lblPricacy.Location = new System.Drawing.Point( 240, 125 );
            this.lblPricacy.Name = "lblPricacy";
            this.lblPricacy.Size = new System.Drawing.Size( 144, 14 );
            this.lblPricacy.TabIndex = 84;
            this.lblPricacy.Text = "Privacy Threats Prevented";
            // 
            // lblInternetAcvtivity
            // 
            this.lblInternetAcvtivity.AutoSize = true;
            this.lblInternetAcvtivity.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblInternetAcvtivity.Font = new System.Drawing.Font( "Calibri", 9F );
            this.lblInternetAcvtivity.ForeColor = System.Drawing.Color.Black;
            this.lblInternetAcvtivity.Location = new System.Drawing.Point( 240, 102 );
            this.lblInternetAcvtivity.Name = "lblInternetAcvtivity";
            this.lblInternetAcvtivity.Size = new System.Drawing.Size( 150, 14 );
            this.lblInternetAcvtivity.TabIndex = 83;
            this.lblInternetAcvtivity.Text = "Internet Checks Performed";
            // 
            // lblTotalInternet
            // 
            this.lblTotalInternet.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblTotalInternet.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lblTotalInternet.ForeColor = System.Drawing.Color.Black;
            this.lblTotalInternet.Location = new System.Drawing.Point( 628, 102 );
            this.lblTotalInternet.Name = "lblTotalInternet";
            this.lblTotalInternet.Size = new System.Drawing.Size( 59, 17 );
            this.lblTotalInternet.TabIndex = 95;
            // 
            // lblTotalThreads
            // 
            this.lblTotalThreads.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblTotalThreads.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lblTotalThreads.ForeColor = System.Drawing.Color.Black;
            this.lblTotalThreads.Location = new System.Drawing.Point( 628, 148 );
            this.lblTotalThreads.Name = "lblTotalThreads";
            this.lblTotalThreads.Size = new System.Drawing.Size( 59, 17 );
            this.lblTotalThreads.TabIndex = 97;
            // 
            // lblTotalPrivacy
            // 
            this.lblTotalPrivacy.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblTotalPrivacy.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lblTotalPrivacy.ForeColor = System.Drawing.Color.Black;
            this.lblTotalPrivacy.Location = new System.Drawing.Point( 628, 125 );
            this.lblTotalPrivacy.Name = "lblTotalPrivacy";
            this.lblTotalPrivacy.Size = new System.Drawing.Size( 59, 17 );
            this.lblTotalPrivacy.TabIndex = 96;
            // 
            // lblSystemThread
            // 
            this.lblSystemThread.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblSystemThread.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lblSystemThread.ForeColor = System.Drawing.Color.Black;
            this.lblSystemThread.Location = new System.Drawing.Point( 480, 148 );
            this.lblSystemThread.Name = "lblSystemThread";
            this.lblSystemThread.Size = new System.Drawing.Size( 59, 17 );
            this.lblSystemThread.TabIndex = 94;
            // 
            // lblPrivacy
            // 
            this.lblPrivacy.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblPrivacy.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lblPrivacy.ForeColor = System.Drawing.Color.Black;
            this.lblPrivacy.Location = new System.Drawing.Point( 480, 125 );
            this.lblPrivacy.Name = "lblPrivacy";
            this.lblPrivacy.Size = new System.Drawing.Size( 59, 17 );
            this.lblPrivacy.TabIndex = 93;
            // 
            // lblInternet
            // 
            this.lblInternet.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblInternet.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lblInternet.ForeColor = System.Drawing.Color.Black;
            this.lblInternet.Location = new System.Drawing.Point( 480, 102 );
            this.lblInternet.Name = "lblInternet";
            this.lblInternet.Size = new System.Drawing.Size( 59, 17 );
            this.lblInternet.TabIndex = 92;
            // 
            // btnNewVersion
            // 
            this.btnNewVersion.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))) );
            this.btnNewVersion.Location = new System.Drawing.Point( 535, 59 );
            this.btnNewVersion.Name = "btnNewVersion";
            this.btnNewVersion.Size = new System.Drawing.Size( 174, 23 );
            this.btnNewVersion.TabIndex = 98;
            this.btnNewVersion.Text = "New version available";
            this.btnNewVersion.UseVisualStyleBackColor = false;
            this.btnNewVersion.Visible = false;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point( 455, 47 );
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size( 239, 19 );
            this.lblVersion.TabIndex = 99;
            this.lblVersion.Text = "lblNewVersion";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblVersion.Visible = false;
            // 
            // cntxmnuNotify
            // 
            this.cntxmnuNotify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cntxmnuNotify.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.mnuSurf,
            this.mnuUnload} );
            this.cntxmnuNotify.Name = "cntxmnuNotify";
            this.cntxmnuNotify.Size = new System.Drawing.Size( 119, 70 );
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size( 118, 22 );
            this.mnuOpen.Text = "Open";
            this.mnuOpen.DoubleClick += new System.EventHandler( this.mnuOpen_DoubleClick );
            this.mnuOpen.Click += new System.EventHandler( this.mnuOpen_Click );
            // 
            // mnuSurf
            // 
            this.mnuSurf.Name = "mnuSurf";
            this.mnuSurf.Size = new System.Drawing.Size( 118, 22 );
            this.mnuSurf.Text = "Surf out of selriTec Internet Shield";
            this.mnuSurf.Click += new System.EventHandler( this.mnuSurf_Click );
            // 
            // mnuUnload
            // 
            this.mnuUnload.Name = "mnuUnload";
            this.mnuUnload.Size = new System.Drawing.Size( 118, 22 );
            this.mnuUnload.Text = "Unload";
            this.mnuUnload.Click += new System.EventHandler( this.mnuUnload_Click );
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cntxmnuNotify;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject( "notifyIcon.Icon" )));
            this.notifyIcon.Text = "selriTec Internet Shield";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.notifyIcon_MouseDoubleClick );
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 10000;
            this.refreshTimer.Tick += new System.EventHandler( this.refreshTimer_Tick );
            // 
            // btnMinimize
            // 
            this.btnMinimize.BackgroundImage = global::Keep_It_Safe.Properties.Resources.MinimizeNormal;
            this.btnMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMinimize.Location = new System.Drawing.Point( 651, 7 );
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size( 28, 19 );
            this.btnMinimize.TabIndex = 102;
            this.btnMinimize.TabStop = false;
            this.btnMinimize.MouseLeave += new System.EventHandler( this.btnMinimize_MouseLeave );
            this.btnMinimize.Click += new System.EventHandler( this.btnMinimize_Click );
            this.btnMinimize.MouseHover += new System.EventHandler( this.btnMinimize_MouseHover );
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::Keep_It_Safe.Properties.Resources.CloseNormal;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point( 679, 7 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 39, 19 );
            this.btnClose.TabIndex = 101;
            this.btnClose.TabStop = false;
            this.btnClose.MouseLeave += new System.EventHandler( this.btnClose_MouseLeave );
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            this.btnClose.MouseHover += new System.EventHandler( this.btnClose_MouseHover );
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))) );
            this.lblMsg.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point( 233, 53 );
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size( 207, 13 );
            this.lblMsg.TabIndex = 107;
            this.lblMsg.Text = "No program installed in the Internet Shield";
            this.lblMsg.Visible = false;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size( 16, 16 );
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler( this.backgroundWorker1_DoWork );
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.backgroundWorker1_RunWorkerCompleted );
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.backgroundWorker1_ProgressChanged );
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler( this.backgroundWorker2_DoWork );
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.backgroundWorker2_RunWorkerCompleted );
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.backgroundWorker2_ProgressChanged );
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelTime} );
            this.statusStrip1.Location = new System.Drawing.Point( 319, 296 );
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size( 264, 22 );
            this.statusStrip1.TabIndex = 110;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.UseWaitCursor = true;
            this.statusStrip1.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.MarqueeAnimationSpeed = 1000;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size( 250, 16 );
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size( 0, 17 );
            // 
            // toolStripStatusLabelTime
            // 
            this.toolStripStatusLabelTime.Name = "toolStripStatusLabelTime";
            this.toolStripStatusLabelTime.Size = new System.Drawing.Size( 0, 17 );
            // 
            // lstVirtualizedFiles
            // 
            this.lstVirtualizedFiles.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.lstVirtualizedFiles.FormattingEnabled = true;
            this.lstVirtualizedFiles.Location = new System.Drawing.Point( 230, 260 );
            this.lstVirtualizedFiles.Name = "lstVirtualizedFiles";
            this.lstVirtualizedFiles.Size = new System.Drawing.Size( 468, 121 );
            this.lstVirtualizedFiles.TabIndex = 112;
            // 
            // listView
            // 
            this.listView.Font = new System.Drawing.Font( "Calibri", 8.25F );
            this.listView.Location = new System.Drawing.Point( 230, 95 );
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size( 468, 124 );
            this.listView.SmallImageList = this.imageList;
            this.listView.TabIndex = 111;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.SmallIcon;
            this.listView.ItemActivate += new System.EventHandler( this.listView_ItemActivate );
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.Transparent;
            this.btnCreate.BackgroundImage = global::Keep_It_Safe.Properties.Resources.create_snapshot_btn;
            this.btnCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreate.Location = new System.Drawing.Point( 319, 144 );
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size( 250, 57 );
            this.btnCreate.TabIndex = 116;
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Visible = false;
            this.btnCreate.Click += new System.EventHandler( this.btnCreate_Click );
            // 
            // btnRestore
            // 
            this.btnRestore.BackgroundImage = global::Keep_It_Safe.Properties.Resources.restore_snapshot_btn;
            this.btnRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRestore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRestore.Location = new System.Drawing.Point( 319, 214 );
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size( 250, 57 );
            this.btnRestore.TabIndex = 117;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Visible = false;
            this.btnRestore.Click += new System.EventHandler( this.btnRestore_Click );
            // 
            // ProgramTimer
            // 
            this.ProgramTimer.Enabled = true;
            this.ProgramTimer.Interval = 6000;
            this.ProgramTimer.Tick += new System.EventHandler( this.ProgramTimer_Tick );
            // 
            // lblStatusbarMsg
            // 
            this.lblStatusbarMsg.AutoSize = true;
            this.lblStatusbarMsg.BackColor = System.Drawing.SystemColors.Window;
            this.lblStatusbarMsg.Font = new System.Drawing.Font( "Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblStatusbarMsg.ForeColor = System.Drawing.Color.Black;
            this.lblStatusbarMsg.Location = new System.Drawing.Point( 319, 279 );
            this.lblStatusbarMsg.Name = "lblStatusbarMsg";
            this.lblStatusbarMsg.Size = new System.Drawing.Size( 88, 14 );
            this.lblStatusbarMsg.TabIndex = 118;
            this.lblStatusbarMsg.Text = "Please wait .......";
            this.lblStatusbarMsg.Visible = false;
            // 
            // btnPolicy
            // 
            this.btnPolicy.Location = new System.Drawing.Point( 11, 188 );
            this.btnPolicy.Name = "btnPolicy";
            this.btnPolicy.Size = new System.Drawing.Size( 190, 28 );
            this.btnPolicy.TabIndex = 119;
            this.btnPolicy.Text = "Protection policy";
            this.btnPolicy.Click += new System.EventHandler( this.btnPolicy_Click );
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.Location = new System.Drawing.Point( 11, 222 );
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size( 190, 28 );
            this.btnConfiguration.TabIndex = 120;
            this.btnConfiguration.Text = "Trusted files";
            this.btnConfiguration.Click += new System.EventHandler( this.btnConfiguration_Click );
            // 
            // btnEventLog
            // 
            this.btnEventLog.Location = new System.Drawing.Point( 11, 256 );
            this.btnEventLog.Name = "btnEventLog";
            this.btnEventLog.Size = new System.Drawing.Size( 190, 28 );
            this.btnEventLog.TabIndex = 121;
            this.btnEventLog.Text = "Event log";
            this.btnEventLog.Click += new System.EventHandler( this.btnEventLog_Click );
            // 
            // frmMainSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 725, 406 );
            this.ControlBox = false;
            this.Controls.Add( this.statusStrip1 );
            this.Controls.Add( this.lblStatusbarMsg );
            this.Controls.Add( this.btnCreate );
            this.Controls.Add( this.lblSystemThread );
            this.Controls.Add( this.lblPrivacy );
            this.Controls.Add( this.lblInternet );
            this.Controls.Add( this.btnRestore );
            this.Controls.Add( this.btnSnapShot );
            this.Controls.Add( this.btnSummary );
            this.Controls.Add( this.btnProgram );
            this.Controls.Add( this.btnPolicy );
            this.Controls.Add( this.btnConfiguration );
            this.Controls.Add( this.btnEventLog );
            this.Controls.Add( this.lstVirtualizedFiles );
            this.Controls.Add( this.listView );
            this.Controls.Add( this.btnMinimize );
            this.Controls.Add( this.lblMsg );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.lblVersion );
            this.Controls.Add( this.lblTotalInternet );
            this.Controls.Add( this.lblTotalThreads );
            this.Controls.Add( this.lblTotalPrivacy );
            this.Controls.Add( this.lvProcesses );
            this.Controls.Add( this.lblTitle );
            this.Controls.Add( this.lblSystem );
            this.Controls.Add( this.lblPricacy );
            this.Controls.Add( this.lblInternetAcvtivity );
            this.Controls.Add( this.RightWorkarea );
            this.Controls.Add( this.LeftWorkareaTop );
            this.Controls.Add( this.btnNewVersion );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
            this.Name = "frmMainSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "selriTec Internet Shield";
            this.Load += new System.EventHandler( this.frmMainSummary_Load );
            this.Activated += new System.EventHandler( this.frmMainSummary_Activated );
            this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.frmMainSummary_MouseDown );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.frmMainSummary_FormClosing );
            ((System.ComponentModel.ISupportInitialize)(this.btnSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftWorkareaTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSnapShot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightWorkarea)).EndInit();
            this.cntxmnuNotify.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.btnMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.statusStrip1.ResumeLayout( false );
            this.statusStrip1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

      }
        #region Windows Form Designer generated code
      private System.ComponentModel.IContainer components = null;
      #endregion

      private System.Windows.Forms.PictureBox btnSummary;
      private System.Windows.Forms.PictureBox btnProgram;
      private System.Windows.Forms.PictureBox LeftWorkareaTop;
      private System.Windows.Forms.PictureBox btnSnapShot;
      private System.Windows.Forms.PictureBox RightWorkarea;
      private System.Windows.Forms.ListView lvProcesses;
      private System.Windows.Forms.Label lblTitle;
      private System.Windows.Forms.Label lblSystem;
      private System.Windows.Forms.Label lblPricacy;
      private System.Windows.Forms.Label lblInternetAcvtivity;
      private System.Windows.Forms.Label lblTotalInternet;
      private System.Windows.Forms.Label lblTotalThreads;
      private System.Windows.Forms.Label lblTotalPrivacy;
      private System.Windows.Forms.Label lblSystemThread;
      private System.Windows.Forms.Label lblPrivacy;
      private System.Windows.Forms.Label lblInternet;
      private System.Windows.Forms.Button btnNewVersion;
      private System.Windows.Forms.Label lblVersion;
      private System.Windows.Forms.ContextMenuStrip cntxmnuNotify;
      private System.Windows.Forms.ToolStripMenuItem mnuOpen;
      private System.Windows.Forms.ToolStripMenuItem mnuSurf;
      private System.Windows.Forms.ToolStripMenuItem mnuUnload;
      private System.Windows.Forms.ImageList ilIcons;
      private System.Windows.Forms.NotifyIcon notifyIcon;
      private System.Windows.Forms.Timer refreshTimer;
      private System.Windows.Forms.PictureBox btnMinimize;
      private System.Windows.Forms.PictureBox btnClose;
      private System.Windows.Forms.Label lblMsg;
      private System.Windows.Forms.ImageList imageList;
      private System.ComponentModel.BackgroundWorker backgroundWorker1;
      private System.ComponentModel.BackgroundWorker backgroundWorker2;
      private System.Windows.Forms.StatusStrip statusStrip1;
      private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTime;
      private System.Windows.Forms.ListBox lstVirtualizedFiles;
      private System.Windows.Forms.ListView listView;
      private System.Windows.Forms.Button btnCreate;
      private System.Windows.Forms.Button btnRestore;
      private System.Windows.Forms.Timer ProgramTimer;
      private System.Windows.Forms.Label lblStatusbarMsg;
      private System.Windows.Forms.Button btnPolicy;
      private System.Windows.Forms.Button btnConfiguration;
      private System.Windows.Forms.Button btnEventLog;
    }
}
