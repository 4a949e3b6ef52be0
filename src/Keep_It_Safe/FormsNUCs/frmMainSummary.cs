// Purpose : selriTec Internet Shield  Main Window

namespace Keep_It_Safe.FormsNUCs
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DorteVio;
    using System.IO;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    
    public partial class frmMainSummary : Form
    {
        private int VarSnap = 1;

        static private BZ bz = new BZ();

        public bool doEngineStart;

        public delegate void NotifyPopupDelegate(string msg);
        public delegate void RefreshDelegate();

        DorteVio.ProcessesDisplay processesDisplay;
        DorteVio.UninstallersDisplay uninstallersDisplay;
        int isMouseDown;

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        static BZAPI.BZEVENTS_CALLBACK bzEventsCallbackPtr;

        SaveFileDialog saveFileDialog = new SaveFileDialog();
        OpenFileDialog openFileDialog = new OpenFileDialog();

        int RegKey;
        int MyX = 0, MyY = 0;
        public frmMainSummary( bool doEngineStart )
        {
            InitializeComponent();
            FindAndKillProcessByID();
            this.doEngineStart = doEngineStart;
            // Both displays share the static bz. Process rows take their 32x32 icons from ilIcons,
            // and program rows take their 16x16 icons from imageList.
            processesDisplay = new DorteVio.ProcessesDisplay( bz, lvProcesses, ilIcons );
            // populate uninstaller programs; ProgramTimer may tick while the message box below is open
            uninstallersDisplay = new DorteVio.UninstallersDisplay( bz, listView, imageList );

            // show version
            string ver = "";
            // Reads the "Version" value under the DorteVio settings key into ver. The label is
            // hidden in the designer and by HideControls, so the text is only prepared here.
            bz.utils.RegReadStr( Registry.LocalMachine, @"SOFTWARE\DorteVio\Settings", "Version", ref ver );
            lblVersion.Text = ver;



            // Kept in a static field so the delegate stays reachable while the engine holds it as
            // a native callback. A delegate with no managed reference left can be collected by the
            // garbage collector.
            bzEventsCallbackPtr = new BZAPI.BZEVENTS_CALLBACK( BzEventsCallback );
            System.Threading.Thread.Sleep( 900 );
            // The engine is started only when the caller asked for it. The user session below is
            // started in either case.
            if( doEngineStart )
                bz.api.EngineStart();
            // On failure only a message box is shown. The constructor then returns normally and
            // the form is still built and usable.
            if( !bz.api.UserSessionStartEx( true, bzEventsCallbackPtr ) )
            {
                MessageBox.Show( "Cannot start user session. Running more than once?", "Fatal" );
            }
        }

        /// <summary>
        /// The session is also stopped in frmMainSummary_FormClosing, so a normally closed form
        /// reaches UserSessionStop twice: once on close and once when the finalizer runs.
        /// </summary>
        ~frmMainSummary()
        {
            bz.api.UserSessionStop();
        }

        /// <summary>
        /// Each page handler first calls HideControls and then turns on only its own set of
        /// controls. Adding a control to one page therefore means hiding it in HideControls too, or
        /// it stays visible on the other pages.
        /// </summary>
        private void btnSummary_Click( object sender, EventArgs e )
        {
            HideControls();
            RightWorkarea.BackgroundImage = Keep_It_Safe.Properties.Resources.summary_right;
            lvProcesses.Visible = true;
            btnNewVersion.Visible = true;
            lblInternet.Visible = true;
            lblInternetAcvtivity.Visible = true;
            lblPricacy.Visible = true;
            lblPrivacy.Visible = true;
            lblSystem.Visible = true;
            lblSystemThread.Visible = true;
            lblTitle.Visible = true;
            lblTotalInternet.Visible = true;
            lblTotalPrivacy.Visible = true;
            lblTotalThreads.Visible = true;
        }

        private void btnProgram_Click( object sender, EventArgs e )
        {
            HideControls();
            RightWorkarea.BackgroundImage = Keep_It_Safe.Properties.Resources.program_right;
            listView.Visible = true;
            lstVirtualizedFiles.Visible = true;
            // The empty-list message shows only when listView has no rows. For example, with 0
            // uninstaller entries lblMsg becomes visible, and with 3 it stays hidden.
            lblMsg.Visible = listView.Items.Count == 0;
        }

        private void btnSnapShot_Click( object sender, EventArgs e )
        {
            HideControls();
            RightWorkarea.BackgroundImage = Keep_It_Safe.Properties.Resources.snap_shot_right;
            statusStrip1.Visible = false;
            btnCreate.Visible = true;
            btnRestore.Visible = true;
        }

        private void btnPolicy_Click( object sender, EventArgs e )
        {
            // Each dialog gets the form's shared bz instance and is shown modally, so the main
            // window is blocked until the dialog closes.
            frmPolicy objfrmPolicy = new frmPolicy( bz );
            objfrmPolicy.ShowDialog();
        }

        private void btnConfiguration_Click( object sender, EventArgs e )
        {
            frmConfiguration objfrmConfiguration = new frmConfiguration( bz );
            objfrmConfiguration.ShowDialog();
        }

        private void btnEventLog_Click( object sender, EventArgs e )
        {
            frmEventLog objfrmEventLog = new frmEventLog( bz );
            objfrmEventLog.ShowDialog();
        }

        /// <summary>
        /// Clears every page-specific control, including the status strip and the snapshot buttons,
        /// so that switching pages never leaves controls from the previous page on screen.
        /// </summary>
        private void HideControls()
        {
            lvProcesses.Visible = false;
            btnNewVersion.Visible = false;
            lblInternet.Visible = false;
            lblInternetAcvtivity.Visible = false;
            lblPricacy.Visible = false;
            lblPrivacy.Visible = false;
            lblSystem.Visible = false;
            lblSystemThread.Visible = false;
            lblTitle.Visible = false;
            lblTotalInternet.Visible = false;
            lblTotalPrivacy.Visible = false;
            lblTotalThreads.Visible = false;
            lblVersion.Visible = false;
            listView.Visible = false;
            lstVirtualizedFiles.Visible = false;
            lblMsg.Visible = false;
            btnCreate.Visible = false;
            btnRestore.Visible = false;
            lblMsg.Visible = false;
            statusStrip1.Visible = false;
        }

        /// <summary>
        /// Called from refreshTimer_Tick. It reads six counters from the engine, saves them back
        /// through SaveStatistics, and then rebuilds the title from the activity flags.
        /// </summary>
        void RefreshStatus()
        {
            uint nInternet = 0, nPrivacy = 0, nTamper = 0, nTotalInternet = 0, nTotalPrivacy = 0, nTotalThreads = 0;
            bz.api.QueryStatistics( ref nInternet, ref nPrivacy, ref nTamper, ref nTotalInternet, ref nTotalPrivacy, ref nTotalThreads );
            // The statistics are saved on every refresh, which with the 10000 ms refreshTimer
            // means about every 10 seconds while the timer runs.
            bz.api.SaveStatistics();

            // The three activity counters are shown divided by 100 with integer division. For
            // example, nInternet = 2599 gives "25", and any value below 100 shows "0".
            lblInternet.Text = Convert.ToString( nInternet / 100 );
            lblPrivacy.Text = Convert.ToString( nPrivacy / 100 );
            lblSystemThread.Text = Convert.ToString( nTamper / 100 );
            // A total equal to uint.MaxValue is shown as "10". Any other total is divided by
            // 1,000,000, so 3,500,000 shows "3" and 999,999 shows "0". The same rule holds for all
            // three totals.
            if( nTotalInternet == uint.MaxValue )
                lblTotalInternet.Text = "10";
            else
                lblTotalInternet.Text = Convert.ToString( nTotalInternet / 1000000 );
            if( nTotalPrivacy == uint.MaxValue )
                lblTotalPrivacy.Text = "10";
            else
                lblTotalPrivacy.Text = Convert.ToString( nTotalPrivacy / 1000000 );
            if( nTotalThreads == uint.MaxValue )
                lblTotalThreads.Text = "10";
            else
                lblTotalThreads.Text = Convert.ToString( nTotalThreads / 1000000 );

            // determine protection state (switch state and service state not a reliable way)
            bool svc = false, hlpr = false, usr = false;
            // IsBzActive returns the overall state and fills the three flags, which list the
            // inactive parts only when the overall state is false.
            bool active = bz.api.IsBzActive( ref svc, ref hlpr, ref usr );
            if( active )
                lblTitle.Text = "selriTec Internet Shield is active";
            else
            {
                string notActive = "";
                // Each false flag appends one name, separated by ", ", e.g. svc and usr false
                // gives "svc, usr".
                if( !svc )
                {
                    if( notActive != "" )
                        notActive += ", ";
                    notActive += "svc";
                }
                if( !hlpr )
                {
                    if( notActive != "" )
                        notActive += ", ";
                    notActive += "hlpr";
                }
                if( !usr )
                {
                    if( notActive != "" )
                        notActive += ", ";
                    notActive += "usr";
                }
                // With hlpr alone false the title reads "selriTec Internet Shield is not active
                // (hlpr)".
                lblTitle.Text = string.Format( "selriTec Internet Shield is not active ({0})", notActive );
            }
        }

        void RefreshProcesses()
        {
            // Rebuilds lvProcesses through the shared ProcessesDisplay. This runs both from the
            // refresh timer and from engine process events.
            processesDisplay.PopulateProcesses();
        }

        /// <summary>
        /// Registered with the engine in the constructor and called for every engine event. Events
        /// other than process start, process end and program-file creation are ignored.
        /// </summary>
        public void BzEventsCallback( uint bzEvent, uint dwPid, uint dwTrustGroupId, string fileName )
        {
            // BeginInvoke queues the refresh onto the form's thread and returns without waiting,
            // so the callback does not block the engine. It needs the window handle, so an event
            // that comes before the window is shown or after it is closed refreshes nothing.
            if( bzEvent == bz.api.BZEVENT_PROCESS_STARTED || bzEvent == bz.api.BZEVENT_PROCESS_ENDED )
            {
                if( this.IsHandleCreated )
                    this.BeginInvoke( new RefreshDelegate( RefreshProcesses ) );
            }
            else if( bzEvent == bz.api.BZEVENT_PROGRAMFILE_CREATED_ON_DISK )
            {
                // The balloon is given a 3000 ms timeout and shows only the file part of the path,
                // so "C:\Downloads\setup.exe" appears as "setup.exe".
                notifyIcon.ShowBalloonTip( 3000, "selriTec Internet Shield", "New program created:\n" + Path.GetFileName( fileName ), ToolTipIcon.Info );
            }
        }


        /// <summary>
        /// The tray icon, its Open item and a double click on that item all restore the same way:
        /// the window returns to normal size and is shown, but stays out of the taskbar.
        /// </summary>
        private void notifyIcon_MouseDoubleClick( object sender, MouseEventArgs e )
        {
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }

        private void mnuOpen_Click( object sender, EventArgs e )
        {
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }

        private void mnuSurf_Click( object sender, EventArgs e )
        {
            // With YesNo buttons only Yes or No can come back. Yes lets the browser run outside
            // the engine's environment, and No leaves everything unchanged.
            DialogResult result = MessageBox.Show( "WARNING: You are about to allow your default browser to run outside the 'selriTec Internet Shield' environment thereby allowing any file or script the ability to interact with your system files directly. This increases vulnerability in case of attacks. Are you sure you want to continue?" , "selriTec Internet Shield", MessageBoxButtons.YesNo , MessageBoxIcon.Warning);
            switch( result )
            {
                case DialogResult.Yes:
                    bz.api.SurfOutsideBZ();
                    break;

                case DialogResult.No:
                    return;
            }
        }

        private void mnuUnload_Click( object sender, EventArgs e )
        {
            DialogResult result = MessageBox.Show( "WARNING: This action will stop the 'selriTec Internet Shield' process and 'selriTec Internet Shield' will no longer monitor any application unless 'selriTec Internet Shield' is reloaded. Unloading 'selriTec Internet Shield' will allow all applications to interact freely with the files on your computer and this increases vulnerability in case of attacks. Are you sure you want to continue?", "selriTec Internet Shield", MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
            if( result == DialogResult.No )
                return;

            bool svc = false, hlpr = false, usr = false;
            // The return value is not used here; only the svc and hlpr flags decide the path
            // below.
            bz.api.IsBzActive( ref svc, ref hlpr, ref usr );

            // If neither the service nor the helper modules report active, the form just closes.
            // Otherwise an elevated engine stop must succeed before it closes.
            if( !svc && !hlpr )
                this.Close();
            else
            {
                // Closing the form raises frmMainSummary_FormClosing, which stops the user
                // session. When the elevated stop fails, the form stays open and only a message is
                // shown.
                if( bz.api.Elevate_EngineStop() == bz.api.BZC_ERR_SUCCESS )
                    this.Close();
                else
                    MessageBox.Show( "Could not stop service" );
            }
        }

        /// <summary>
        /// Fires every 10000 ms, as set in the designer. When the syswow64 folder exists the tick
        /// does nothing, so the counters and title are not refreshed by the timer.
        /// </summary>
        private void refreshTimer_Tick( object sender, EventArgs e )
        {
            if( !Directory.Exists( @"c:\windows\syswow64" ) ) //False in x64 platform
            {
                RefreshStatus();
                RefreshProcesses();
            }
        }

        private void btnMinimize_Click( object sender, EventArgs e )
        {
            // After minimizing, the window is put in the taskbar so it can be found.
            // frmMainSummary_Activated takes it out of the taskbar again and sets Normal when it
            // is reactivated.
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = true;
        }

        private void btnClose_Click( object sender, EventArgs e )
        {
            // Only hides the window. The session keeps running and the tray icon stays, so the
            // form can be reopened from the tray; only Unload actually closes it.
            this.Hide();
        }

        private void btnMinimize_MouseHover( object sender, EventArgs e )
        {
            // The minimize and close buttons swap their BackgroundImage on hover and leave, while
            // the three page buttons below swap their Image instead. A new hover pair should match
            // the property its button already uses.
            btnMinimize.BackgroundImage = Keep_It_Safe.Properties.Resources.Top_min_Hover;
        }

        private void btnClose_MouseHover( object sender, EventArgs e )
        {
            btnClose.BackgroundImage = Keep_It_Safe.Properties.Resources.Top_close_Hover;
        }

        private void btnClose_MouseLeave( object sender, EventArgs e )
        {
            btnClose.BackgroundImage = Keep_It_Safe.Properties.Resources.CloseNormal;
        }

        private void btnMinimize_MouseLeave( object sender, EventArgs e )
        {
            btnMinimize.BackgroundImage = Keep_It_Safe.Properties.Resources.MinimizeNormal;
        }
        
        private void frmMainSummary_MouseUp( object sender, MouseEventArgs e )
        {
            isMouseDown = 0;
            Cursor = Cursors.Default;
        }

        private void PopulatePrograms()
        {
            // populate the uninstaller-program-falures listbox
            uninstallersDisplay = new DorteVio.UninstallersDisplay( bz, listView, imageList );
            // PopulatePrograms builds a new UninstallersDisplay in place of the one made in the
            // constructor. ProgramTimer_Tick and listView_ItemActivate then work through this
            // newer instance.
            uninstallersDisplay.Populate();
            // show the message if the list is empty
            if( listView.Items.Count == 0 )
            {
                lblMsg.Visible = true;
            }
            else
            {
                lblMsg.Visible = false;
            } 

            // Passes this form as owner so that the file listing can reset the form's cursor when
            // it finishes.
            ShowVirtualizedFiles( lstVirtualizedFiles, this );
        }

        /// <summary>
        /// Fills lstVirtualizedFiles with the files inside the sandbox; frmProgramKIS fills its own
        /// list the same way.
        /// </summary>
        internal static void ShowVirtualizedFiles( ListBox lstVirtualizedFiles, Control owner )
        {
            try
            {
                lstVirtualizedFiles.Items.Clear();
                // SystemDirectory is "" under Mono: with a separator added the root is "/" there,
                // and the system drive's root on Windows.
                string Drive = Path.GetPathRoot( Environment.SystemDirectory + Path.DirectorySeparatorChar );
                // With a system directory of C:\Windows\system32 the root is "C:\", so FilePath
                // becomes "C:\Virtual\Untrusted".
                string FilePath = Drive + @"Virtual\Untrusted";
                DirectoryInfo dirinfo = new DirectoryInfo( FilePath );
                string pattern = "*.exe;*.msi;*.ini;*.EXE;*.MSI;*.INI";
                // Each piece of the split is passed as a search pattern, and every subfolder is
                // searched. Where patterns ignore case, two of them find the same file: it is
                // listed once.
                var listed = new System.Collections.Generic.HashSet<string>();
                foreach( string pat in pattern.Split( ';' ) )
                {
                    // GetFiles throws when the Untrusted folder does not exist. The catch below
                    // then shows the exception text, and the list stays cleared.
                    foreach( FileInfo file in dirinfo.GetFiles( pat, SearchOption.AllDirectories ) )
                    {
                        // Duplicates are checked by full path, but only the bare name is listed.
                        // Two files called setup.exe in different subfolders therefore both
                        // appear, with the same text.
                        if( listed.Add( file.FullName ) )
                            lstVirtualizedFiles.Items.Add( file.Name );
                    }
                }
            }
            catch( Exception e2 )
            {
                // Any error while clearing, resolving the folder or listing the files is shown as
                // the full exception text and is not raised further.
                MessageBox.Show( e2.ToString() );
            }
            // Runs after both the success path and the catch, so the owner's cursor is reset in
            // either case.
            owner.Cursor = Cursors.Default;
        }

        private void frmMainSummary_Load( object sender, EventArgs e )
        {
            // PopulatePrograms fills the program list and sets lblMsg. The summary controls are
            // then shown and lblMsg is hidden, so the window opens on the summary page.
            HideControls();
            // Called after HideControls and before the summary controls are shown. The lblMsg
            // value it sets is overwritten at the end of this handler.
            PopulatePrograms();
            lvProcesses.Visible = true;
            btnNewVersion.Visible = true;
            lblInternet.Visible = true;
            lblInternetAcvtivity.Visible = true;
            lblPricacy.Visible = true;
            lblPrivacy.Visible = true;
            lblSystem.Visible = true;
            lblSystemThread.Visible = true;
            lblTitle.Visible = true;
            lblTotalInternet.Visible = true;
            lblTotalPrivacy.Visible = true;
            lblTotalThreads.Visible = true;
            lblMsg.Visible = false;
        }

        private void btnSummary_MouseHover( object sender, EventArgs e )
        {
            // Sets the foreground Image over the button's BackgroundImage. The matching MouseLeave
            // handler puts the normal image back.
            btnSummary.Image = Keep_It_Safe.Properties.Resources.summary_btn_hover;

        }
        private void btnProgram_MouseHover( object sender, EventArgs e )
        {
            btnProgram.Image = Keep_It_Safe.Properties.Resources.program_btn_hover;
        }

        private void btnSnapShot_MouseHover( object sender, EventArgs e )
        {
            btnSnapShot.Image = Keep_It_Safe.Properties.Resources.snap_shot_btn_hover;
        }



        private void btnSnapShot_MouseLeave( object sender, EventArgs e )
        {
            btnSnapShot.Image = Keep_It_Safe.Properties.Resources.snap_shot_btn;
        }

        private void btnProgram_MouseLeave( object sender, EventArgs e )
        {
            btnProgram.Image = Keep_It_Safe.Properties.Resources.program_btn;
        }

        private void btnSummary_MouseLeave( object sender, EventArgs e )
        {
            btnSummary.Image = Keep_It_Safe.Properties.Resources.summary_btn;
        }

        /// <summary>
        /// Wired to the form and to the left panel, and RightWorkarea_MouseDown does the same for
        /// the right panel. Because the form has no border, a left press on these areas releases
        /// mouse capture and sends a caption button-down, so Windows drags the window as if its
        /// title bar were held.
        /// </summary>
        private void frmMainSummary_MouseDown( object sender, MouseEventArgs e )
        {
            if( e.Button == MouseButtons.Left )
            {
                ReleaseCapture();
                SendMessage( Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0 );
            }
        }

        private void RightWorkarea_MouseDown( object sender, MouseEventArgs e )
        {
            if( e.Button == MouseButtons.Left )
            {
                ReleaseCapture();
                SendMessage( Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0 );
            }
        }
        private void btnCreate_Click( object sender, EventArgs e )
        {
            // All page and snapshot buttons are disabled before the dialog opens, so no second
            // snapshot task can start. RunWorkerAsync throws InvalidOperationException when the
            // worker is already busy.
            btnSnapShot.Enabled = false;
            btnRestore.Enabled = false;
            btnSummary.Enabled = false;
            btnProgram.Enabled = false;
            btnCreate.Enabled = false;
            Cursor = Cursors.WaitCursor;
            // With AddExtension and DefaultExt set, a name typed without an extension gets ".bz"
            // added, so "backup" is saved as "backup.bz".
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = "bz";

            #region Backgroundworker use for Processed bar
            if( saveFileDialog.ShowDialog() == DialogResult.OK )
            {
                lblStatusbarMsg.Visible = true;
                // backgroundWorker1_DoWork reads saveFileDialog.FileName, so the dialog is a field
                // that outlives this handler. The buttons are enabled again only in
                // backgroundWorker1_RunWorkerCompleted.
                backgroundWorker1.RunWorkerAsync();

                statusStrip1.Visible = true;
                Cursor = Cursors.WaitCursor;
            }
            else
            {
                // On cancel every control disabled above is enabled again and the wait cursor is
                // cleared.
                Cursor = Cursors.Default;

                btnSnapShot.Enabled = true;
                btnSummary.Enabled = true;
                btnProgram.Enabled = true;
                lblStatusbarMsg.Visible = false;
                btnCreate.Enabled = true;
                btnRestore.Enabled = true;  
            }
            #endregion
        }

        private void btnRestore_Click( object sender, EventArgs e )
        {
            #region Error message
            // Nothing is changed until the user confirms. A No answer only re-enables the buttons
            // and resets the cursor.
            if( MessageBox.Show( "Restoring This snapshot will only restore settings prior to the snapshot being taken and all changes made after saving the snapshot will be lost. Do you want to continue?", "selriTec Internet Shield", MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
            {
                Cursor = Cursors.Default;
                btnSnapShot.Enabled = true;
                btnRestore.Enabled = true;
                btnCreate.Enabled = true;
                lblStatusbarMsg.Visible = false;
                btnSnapShot.Enabled = true;
                btnSummary.Enabled = true;
                btnProgram.Enabled = true;
            }
            #endregion
            else
            {
                Cursor = Cursors.WaitCursor;
                openFileDialog.AddExtension = true;
                openFileDialog.DefaultExt = "bz";
                #region Restore snapshot Background worker method.
                // The restore starts only when a file was chosen and it still exists at that path.
                // Otherwise the same re-enable steps as the No answer run.
                if( openFileDialog.ShowDialog() == DialogResult.OK && File.Exists( openFileDialog.FileName ) )
                {

                    Cursor = Cursors.WaitCursor;
                    // backgroundWorker2_DoWork reads openFileDialog.FileName. The buttons disabled
                    // after this call are enabled again in backgroundWorker2_RunWorkerCompleted.
                    backgroundWorker2.RunWorkerAsync();
                    statusStrip1.Visible = true;
                    lblStatusbarMsg.Visible = true;
                    btnSnapShot.Enabled = false;
                    btnRestore.Enabled = false;
                    btnCreate.Enabled = false;
                    btnSnapShot.Enabled = false;
                    btnSummary.Enabled = false;
                    btnProgram.Enabled = false;
                }
                else
                {
                    Cursor = Cursors.Default;
                    btnSnapShot.Enabled = true;
                    btnRestore.Enabled = true;
                    btnCreate.Enabled = true;
                    lblStatusbarMsg.Visible = false;
                    btnSnapShot.Enabled = true;
                    btnSummary.Enabled = true;
                    btnProgram.Enabled = true;
                }
            }
                #endregion
        }
        /// <summary>
        /// Backgroundworker1 for Create snapshot
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e )
        {
            #region Backgroundwokder use to resist form from flashing
            // DoWork runs on a pool thread: the form and its controls are changed through Invoke,
            // on the form's own thread.
            this.Invoke( (MethodInvoker)delegate {
            // These styles turn on double buffering for the form's painting, and they are applied
            // on the form's own thread through Invoke.
            this.SetStyle( ControlStyles.UserPaint, true );
            this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            } );
            #endregion
            try
            {
                // Replaces the static bz shared by the whole form with a fresh instance. Later
                // calls through bz, such as those in RefreshStatus, use this new object.
                bz = new BZ();
                // Snapshots the untrusted trust group into the file chosen in btnCreate_Click. The
                // progress loop below runs only after CreateSnapshot has returned true.
                if( bz.api.CreateSnapshot( bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, saveFileDialog.FileName ) )
                {

                    #region For loop use for creating processed bar 
                    // The percentage is i*100/599999 with integer division. At i = 500 this is 0,
                    // near i = 300000 it is 50, and at i = 599999 it is 100. The largest product,
                    // 59,999,900, fits in an int.
                    int progressSteps = 600000;
                    for( int i = 500; i < progressSteps; i++ )
                    {
                        backgroundWorker1.ReportProgress( ( i * 100 / ( progressSteps - 1 ) ) );
                    }
                    this.Invoke( (MethodInvoker)delegate {
                    toolStripStatusLabel1.Text = "Loading ... Thanks for your patience";
                    } );
                    #endregion

                }
                else
                {
                    this.Invoke( (MethodInvoker)delegate {
                    MessageBox.Show( "Snapshot could not be created" );
                    btnRestore.Enabled = true;
                    btnCreate.Enabled = true;
                    statusStrip1.Visible = false;
                    } );
                    // Setting Cancel makes RunWorkerCompletedEventArgs.Cancelled true, so
                    // backgroundWorker1_RunWorkerCompleted skips the success message. The catch
                    // below does the same.
                    e.Cancel = true;
                    return;
                }
            }
            #region Catch the exception
            catch( Exception f )
            {
                this.Invoke( (MethodInvoker)delegate { MessageBox.Show( f.ToString() ); } );
                e.Cancel = true;
            }
            #endregion
        }

        private void backgroundWorker1_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            // BackgroundWorker raises ProgressChanged on the thread that called RunWorkerAsync, so
            // the progress bar can be set here directly. The values stay within 0 to 100.
            toolStripProgressBar1.Value = e.ProgressPercentage;
            toolStripStatusLabel1.Text = "Loading ... Thanks for your patience";
        }

        private void backgroundWorker1_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // Runs after success, failure and exception alike. The bar is reset to 0 and hidden,
            // and the buttons are enabled in every case; only the success message depends on
            // Cancelled.
            toolStripProgressBar1.Value = 100;
            toolStripStatusLabel1.Text = "";
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "Loading ... Thanks for your patience";
            statusStrip1.Visible = false;
            Cursor = Cursors.Default;
            lblStatusbarMsg.Visible = false;

            btnSnapShot.Enabled = true;
            btnRestore.Enabled = true;
            btnCreate.Enabled = true;

            if( !e.Cancelled )
                MessageBox.Show( "Snapshot created successfully" );

            btnSnapShot.Enabled = true;
            btnRestore.Enabled = true;
            btnCreate.Enabled = true;
            btnSnapShot.Enabled = true;
            btnSummary.Enabled = true;
            btnProgram.Enabled = true;

        }

        private void backgroundWorker2_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e )
        {
            // The loop sends i*100/699999, so the bar climbs from 0 to 100 before the restore call
            // below even starts.
            int progressSteps = 700000;
            #region For loop use to create processed bar
            for( int i = 0; i < progressSteps; i++ )
            {
                backgroundWorker2.ReportProgress( ( i * 100 / ( progressSteps - 1 ) ) );
            }
            // On a pool thread, like backgroundWorker1_DoWork: controls and messages go through Invoke.
            this.Invoke( (MethodInvoker)delegate {
            toolStripStatusLabel1.Text = "Loading ... Thanks for your patience";
            } );
            #endregion
            // As in the create worker, the static bz is replaced by a new instance before the
            // restore is run.
            bz = new BZ();
            // Only a result equal to BZC_ERR_SUCCESS counts as restored. An exception thrown here
            // is not caught in this method; BackgroundWorker passes it to RunWorkerCompleted in
            // e.Error.
            if( bz.api.Elevate_RestoreSnapshot( bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, openFileDialog.FileName ) == bz.api.BZC_ERR_SUCCESS )
            {
                this.Invoke( (MethodInvoker)delegate { MessageBox.Show( "Snapshot restored successfully" ); } );

            }
            else
            {
                this.Invoke( (MethodInvoker)delegate { MessageBox.Show( "Snapshot could not be restored" ); } );
            }
        }

        private void backgroundWorker2_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            toolStripProgressBar1.Value = e.ProgressPercentage;
            toolStripStatusLabel1.Text = "Loading ... Thanks for your patience";
        }

        private void backgroundWorker2_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // Runs whatever the restore result was. It clears and hides the progress strip, then
            // re-enables all snapshot and page buttons.
            toolStripProgressBar1.Value = 100;
            toolStripStatusLabel1.Text = "";
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "Loading ... Thanks for your patience";
            statusStrip1.Visible = false;
            Cursor = Cursors.Default;

            statusStrip1.Visible = false;
            if( VarSnap == 1 )
            {
                lblStatusbarMsg.Visible = false;
                btnSnapShot.Enabled = true;
                btnRestore.Enabled = true;
                btnCreate.Enabled = true;
            }
            else
            {
                lblStatusbarMsg.Visible = false;
                btnSnapShot.Enabled = true;
                btnRestore.Enabled = true;
                btnCreate.Enabled = true;     
            }
            btnSnapShot.Enabled = true;
            btnSummary.Enabled = true;
            btnProgram.Enabled = true;

        }

        private void SaveCreateInfo( string Filename )
        {
            string createInfo = string.Empty;
            string programFolder = System.Environment.GetEnvironmentVariable( "ProgramFiles" );
            DateTime dateTime = Convert.ToDateTime( DateTime.Now.ToLongTimeString() );
            createInfo = Filename + "-" + dateTime;
            programFolder += @"\selriTec SupportDock\selriTec Internet Shield\";
            if( File.Exists( programFolder + "CreateSnap.txt" ) != true )
            {
                StreamWriter sw = new StreamWriter( programFolder + "CreateSnap.txt" );
                sw.WriteLine( createInfo );
                sw.Close();
            }
            else
            {
                StreamWriter strma = File.AppendText( programFolder + "CreateSnap.txt" );
                strma.WriteLine( createInfo );
                strma.Close();
            }
        }

        #region  Hide the form and show when click on notify icon
        /// <summary>
        /// Fires each time the window becomes active, so restoring from a minimize always puts the
        /// window back to Normal and takes it out of the taskbar.
        /// </summary>
        private void frmMainSummary_Activated(object sender, EventArgs e)
        {
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Normal;
        }
        #endregion


        /// <summary>
        /// Activating a listed program runs its uninstaller inside the sandbox.
        /// </summary>
        private void listView_ItemActivate( object sender, EventArgs e )
        {
            // MultiSelect is false on listView, so SelectedItems holds the single activated row.
            uninstallersDisplay.UninstallProg( listView.SelectedItems[0] );
        }

        #region Call the populate function for reload the content in the listview every 6 second.

        /// <summary>
        /// Fires every 6000 ms from construction onward, so the program list is refreshed while the
        /// window is hidden as well.
        /// </summary>
        private void ProgramTimer_Tick( object sender, EventArgs e )
        {
            // uninstallersDisplay is created by the constructor, so the timer may tick before Load.
            uninstallersDisplay.Populate();
            
        }
        #endregion

        private void frmMainSummary_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing through Unload ends the engine user session here. Hiding the window through
            // btnClose does not raise this event.
            bz.api.UserSessionStop();

        }

        private void mnuOpen_DoubleClick(object sender, EventArgs e)
        {
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }

        private void StartupRegistry()
        {
            try
            {
                string startUpValue = "1";
                RegistryKey registrtyKey = Registry.LocalMachine.CreateSubKey( @"SOFTWARE\MICROSOFT\WINDOWS\CurrentVersion\RUN\selriTecShield" );
                registrtyKey.SetValue( "IISValue", startUpValue );

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private void ReadStartupRegistryVal()
        {
            try
            {
               
                string keyName = @"SOFTWARE\MICROSOFT\WINDOWS\CurrentVersion\RUN\selriTecShield";
                RegistryKey key = Registry.LocalMachine.OpenSubKey( keyName, true );
                if (key == null)
                {
                    WindowState = FormWindowState.Minimized;
                    this.Visible = false;
                    this.ShowInTaskbar = false;
                }
                else
                {
                    RegKey = Convert.ToInt16(key.GetValue("IISValue"));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                
            }
        }

        private void DeleteRegistryVal()
        {
              try
              {
                  string keyName1 = @"SOFTWARE\MICROSOFT\WINDOWS\CurrentVersion\RUN";
                  using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName1, true))
                  {
                      if (key == null)
                      {
                          return;
                      }
                      key.DeleteSubKey( "selriTecShield" );
                  }
              }

              catch (Exception e)
              {
                    MessageBox.Show(e.ToString());
              }
        }

        private void DeleteRegistryValOfIIS()
        {
            try
            {
                string keyName1 = @"SOFTWARE\MICROSOFT\WINDOWS\CurrentVersion\RUN";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName1, true))
                {
                    if (key == null)
                    {
                        return;
                    }
                    key.DeleteValue("DorteVio");
                }
            }

            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// This function help to detect whether appliocation running or not if running appliocation close.
        /// </summary>
        
        static void FindAndKillProcessByID()
        {
            // The current process is read first so that its Id can be excluded below; this method
            // runs first in the constructor, before any engine call.
            Process thisProcess = Process.GetCurrentProcess();

            // Every running process is checked. Kill is reached only through the exact-name and
            // different-Id tests below.
            Process[] p = Process.GetProcesses();
            for (int i = 0; i < p.Length; i++)
            {
                Process process = p[i];
                // Matching the name alone kills nothing. Only a process named exactly "selriTec
                // Internet Shield.vshost" whose Id differs from this process is killed.
                if (process.ProcessName.Contains("selriTec Internet Shield"))
                {
                    if (process.ProcessName == "selriTec Internet Shield.vshost")
                    {
                        if (process.Id != thisProcess.Id)
                        {
                            process.Kill();
                        }
                    }
                    
                }

            }
        }

        }
    }
