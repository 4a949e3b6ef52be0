/*
 * Shows the counters, an active or not-active title and a process list, and runs a tray icon with
 * a menu. The constructor wraps lvProcesses and ilIcons in a ProcessesDisplay bound to the shared
 * bz instance. It copies a registry version string into the hidden lblVersion, optionally starts
 * the engine, then opens a user session with BzEventsCallback. The designer's refreshTimer ticks
 * every 10000 ms to redraw the status and processes. Process events from the callback are
 * marshalled back to the UI thread. Closing the form stops the session.
 */
using System;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace Keep_It_Safe.FormsNUCs
{
    public partial class frmSummaryKIS : Form
    {
        /// <summary>
        /// Public copy of the constructor argument; the constructor itself tests the parameter of
        /// the same name, not this field.
        /// </summary>
        public bool doEngineStart=false;
        DorteVio.ProcessesDisplay processesDisplay;
        /// <summary>
        /// Static, so every instance of this form and every form it passes bz to share one object,
        /// created when the type is first used.
        /// </summary>
        static DorteVio.BZ bz = new DorteVio.BZ ();
        int isMouseDown=0;
        /// <summary>
        /// Static reference to the delegate handed to UserSessionStartEx; because the delegate
        /// targets this form, the form stays reachable as well.
        /// </summary>
        static DorteVio.BZAPI.BZEVENTS_CALLBACK bzEventsCallbackPtr;

        /// <summary>
        /// Win32 message and hit-test codes sent by MoveMe and frmSummaryKIS_MouseDown.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        int MyX = 0;
        int MyY = 0;
        
        public frmSummaryKIS(bool doEngineStart)
        {
            InitializeComponent();
            this.doEngineStart = doEngineStart;

            // Must follow InitializeComponent, which creates lvProcesses and ilIcons.
            processesDisplay = new DorteVio.ProcessesDisplay(bz, lvProcesses, ilIcons);

            string str = "";
            // str starts empty and is passed by ref for RegReadStr to fill from the Version value
            // under HKLM.
            bz.utils.RegReadStr(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\DorteVio\Settings", "Version", ref str);
            lblVersion.Text = str;
            // The delegate is created before the session starts because UserSessionStartEx
            // receives it.
            bzEventsCallbackPtr = new DorteVio.BZAPI.BZEVENTS_CALLBACK(BzEventsCallback);

	        // The engine start, when requested, comes before the session start.
	        if( doEngineStart ) bz.api.EngineStart();
	        bool succ = bz.api.UserSessionStartEx(true, bzEventsCallbackPtr);
            // A failed session start only shows a message; construction still finishes and the
            // form is returned.
            if (!succ)
            {
                MessageBox.Show("Cannot start user session. Running more than once?", "Fatal");
            }
        }

        /// <summary>
        /// The static callback keeps the form reachable, so the finalizer may never run: the
        /// session is stopped when the form closes too.
        /// </summary>
        ~frmSummaryKIS()
        {
            bz.api.UserSessionStop();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The finalizer calls UserSessionStop as well, so it can run twice for one form.
            bz.api.UserSessionStop();
            base.OnFormClosed(e);
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restores every open form of the application, not only this one, and does not call
            // Show.
            foreach (Form f in Application.OpenForms)
            {
                f.WindowState = FormWindowState.Normal;
            }
        }

        private void mnuOpen_Click(object sender, System.EventArgs e)
        {
            // Show comes first so a hidden form becomes visible before its state is reset.
            Show();

            foreach (Form f in Application.OpenForms)
            {
                f.WindowState = FormWindowState.Normal;
            }
        }

        private void mnuSurf_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("WARNING: You are about to allow your default browser to run outside the 'selriTec Internet Shield' environment thereby allowing any file or script the ability to interact with your system files directly. This increases vulnerability in case of attacks. Are you sure you want to continue?", "selriTec Internet Shield", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            // A YesNo box returns only Yes or No, so one of these two branches always applies.
            if (result == DialogResult.No)
                return;
            else if (result == DialogResult.Yes){
                bz.api.SurfOutsideBZ();
            }
        }

        private void mnuUnload_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("WARNING: This action will stop the 'selriTec Internet Shield' process and 'selriTec Internet Shield' will no longer monitor any application unless 'selriTec Internet Shield' is reloaded. Unloading 'selriTec Internet Shield' will allow all applications to interact freely with the files on your computer and this increases vulnerability in case of attacks. Are you sure you want to continue?", "selriTec Internet Shield", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.No)
            {
                return;
            }

            bool bzRunning;
            bool hlpRunning;
            bool usrRunning;

            bzRunning = false;
            hlpRunning = false;
            usrRunning = false;

            // IsBzActive fills all three flags, but only the first two decide the path below;
            // usrRunning is ignored.
            bz.api.IsBzActive(ref bzRunning, ref hlpRunning, ref usrRunning);

            // With both stopped there is nothing to stop, so the form just closes. Otherwise it
            // closes only when Elevate_EngineStop returns BZC_ERR_SUCCESS, and stays open on any
            // other result.
            if ((bzRunning == false) && (hlpRunning == false))
                Close();
            else
            {
                if (bz.api.Elevate_EngineStop() == bz.api.BZC_ERR_SUCCESS)
                    Close();
                else
                    MessageBox.Show("Could not stop service");
            }
        }

        private void refreshTimer_Tick(object sender, System.EventArgs e)
        {
            // On a machine where c:\windows\syswow64 exists, as on 64-bit Windows installed there,
            // each tick does nothing and the counters and list are never refreshed.
            if (!Directory.Exists(@"c:\windows\syswow64"))
            {
                 RefreshStatus();
                 RefreshProcesses();
            }
        }

        /// <summary>
        /// Does the same as frmSummaryKIS_MouseDown and can be attached to child controls'
        /// MouseDown, so that dragging them also moves the form.
        /// </summary>
        public void MoveMe(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture taken on button-down is released first so the system can run the
                // caption drag.
                ReleaseCapture();

                // WM_NCLBUTTONDOWN on HT_CAPTION makes Windows drag this borderless form as if its
                // caption bar were pressed.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                
            }
        
        }

        public void frmSummaryKIS_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                ReleaseCapture();

                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                
            }
        }

        private void btnMinimize_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image; the matching MouseLeave handler puts the normal image back.
            btnMinimize.BackgroundImage = global::Keep_It_Safe.Properties.Resources.Top_min_Hover;
        }

        private void btnClose_MouseEnter(object sender, System.EventArgs e)
        {
            btnClose.BackgroundImage = global::Keep_It_Safe.Properties.Resources.Top_close_Hover;
        }

        private void btnClose_MouseLeave(object sender, System.EventArgs e)
        {
            btnClose.BackgroundImage = global::Keep_It_Safe.Properties.Resources.CloseNormal;
        }

        private void btnMinimize_MouseLeave(object sender, System.EventArgs e)
        {
            btnMinimize.BackgroundImage = global::Keep_It_Safe.Properties.Resources.MinimizeNormal;
        }

        private void btnMinimize_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Ends the whole application and closes all its open forms, not only this window.
            Application.Exit();
        }

        private void frmSummaryKIS_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = 0;
            Cursor = Cursors.Default;
        }

        private void btnProgram_Click(object sender, System.EventArgs e)
        {
            // The program form gets the shared bz instance; ShowDialog blocks here until it
            // closes.
            frmProgramKIS objfrmProgramKIS = new frmProgramKIS(bz);
            objfrmProgramKIS.ShowDialog();
        }

        private void btnSnapShot_Click(object sender, System.EventArgs e)
        {
            frmSnapshot objfrmSnapshot = new frmSnapshot();
            objfrmSnapshot.ShowDialog();
        }

        private void RefreshStatus()
        {
            uint InternetChecks = 0;
            uint PrivacyChecks = 0;
            uint SystemChecks = 0;
            uint TotalInternetChecks = 0;
            uint TotalPrivacyChecks = 0;
            uint TotalSystemChecks = 0;
            // Fills three session counters and three running totals in one call; they are saved
            // right after, on every timer tick.
            bz.api.QueryStatistics(ref InternetChecks, ref PrivacyChecks, ref SystemChecks, ref TotalInternetChecks, ref TotalPrivacyChecks, ref TotalSystemChecks);
            bz.api.SaveStatistics();

            
            // Session values go to the middle column (x=506) and totals to the right column
            // (x=615), row by row: internet, privacy, system.
            lblInternet.Text = Convert.ToString(InternetChecks);
            lblPrivacy.Text = Convert.ToString(PrivacyChecks);
            lblSystemThread.Text = Convert.ToString(SystemChecks);
            lblTotalInternet.Text = Convert.ToString(TotalInternetChecks);
            lblTotalPrivacy.Text = Convert.ToString(TotalPrivacyChecks);
            lblTotalThreads.Text = Convert.ToString(TotalSystemChecks);

            // update title

            bool bzRunning = false;
            bool hlpRunning = false;
            bool usrRunning = false;

            // On a true result the title says active. Otherwise each stopped part is appended,
            // comma-separated.
            if (bz.api.IsBzActive(ref bzRunning, ref hlpRunning, ref usrRunning))
                lblTitle.Text = "selriTec Internet Shield is active";
            else
            {
                // Example: bzRunning true, hlpRunning false, usrRunning false gives "hlpr, usr",
                // so the title ends "(hlpr, usr)".
                string stopped = "";
                if (!bzRunning)
                {
                    if (stopped != "")
                        stopped += ", ";
                    stopped += "svc";
                }
                if (!hlpRunning)
                {
                    if (stopped != "")
                        stopped += ", ";
                    stopped += "hlpr";
                }
                if (!usrRunning)
                {
                    if (stopped != "")
                        stopped += ", ";
                    stopped += "usr";
                }

                lblTitle.Text = "selriTec Internet Shield is not active (" + stopped + ")";
            }
        }

        private void RefreshProcesses()
        {
            processesDisplay.PopulateProcesses();
        }

        /// <summary>
        /// May be called on a thread other than the UI thread, for every event the session reports;
        /// only the three event codes below are acted on.
        /// </summary>
        public void BzEventsCallback( UInt32 bzEvent, UInt32 dwPid, UInt32 dwTrustGroupId, String fileName)
        {
			if( bzEvent == bz.api.BZEVENT_PROCESS_STARTED || bzEvent == bz.api.BZEVENT_PROCESS_ENDED )
			{
                // Using a delegate since control invoked from another thread is not supported. It
                // needs the window handle: before the form is shown or after it is closed, nothing.
                if (this.IsHandleCreated)
                    this.BeginInvoke(new RefreshDelegate(RefreshProcesses));
			}

			if( bzEvent == bz.api.BZEVENT_PROGRAMFILE_CREATED_ON_DISK )
			{
                // The balloon stays up for 3000 ms and shows only the file name, e.g.
                // "C:\dl\a.exe" becomes "a.exe".
                notifyIcon.ShowBalloonTip(3000, "selriTec Internet Shield", "New program created:\n" + Path.GetFileName(fileName), ToolTipIcon.Info);
			}
		}

        #region Refresh delegate to allow BeginInvoke
        /// <summary>
        /// Parameterless, matching RefreshProcesses so it can be passed to BeginInvoke.
        /// </summary>
        public delegate void RefreshDelegate();
        #endregion
        #region NotifyPopupDelegate to allow BeginInvoke
        public delegate void NotifyPopupDelegate(string msg);
        #endregion
    }
}
