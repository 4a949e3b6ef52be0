using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorteVio;
using Keep_It_Safe.FormsNUCs;
using Xunit;

namespace Keep_It_Safe.Tests
{
    /// <summary>
    /// The main window's pages, events and tray menu, through frmMainSummary as Program.Main
    /// creates it.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Set by each test that builds a window; it stays null if a test fails before that, which
        /// Dispose allows for.
        /// </summary>
        frmMainSummary form;

        /// <summary>
        /// xUnit creates a new instance for every test, so this reset runs before each one;
        /// File.Delete does not throw when the file is already gone.
        /// </summary>
        public MainWindowTests()
        {
            Harness.EngineRunning = false;
            File.Delete("/Virtual/processes");
            File.Delete("/Virtual/statistics");
        }

        public void Dispose()
        {
            // The window's session is stopped by its finalizer, which
            // Harness.FinalizeEarlierWindows forces before the next window opens.
            if (form != null) form.Dispose();
        }

        /// <summary>
        /// Searches the window's class and its base types for the named field, and throws
        /// MissingFieldException if none declares it.
        /// </summary>
        T Control<T>(string name)
        {
            return Harness.Field<T>(form, name);
        }

        string Text(string label)
        {
            return Control<Label>(label).Text;
        }

        [Fact]
        public void StartWithoutArgumentsStartsTheEngineAndOpensASession()
        {
            // The constructor cleared the run flag, so the flag being present afterwards can only
            // come from the start that true requests.
            form = Harness.MainWindow(true);

            Assert.True(Harness.EngineRunning);
            // The title is only filled by a refresh tick, so the handler is called directly
            // instead of waiting for the timer.
            Harness.Handler(form, "refreshTimer_Tick");
            Assert.Equal("selriTec Internet Shield is active", Text("lblTitle"));
        }

        [Fact]
        public void StartupWithTheEngineStoppedSaysTheSessionCannotStartAndOpensTheWindow()
        {
            // The message box is left open while the programs timer ticks, as a user reading it would.
            using (var dialogs = new Dialogs(TimeSpan.FromSeconds(8)))
            {
                // No start is requested and the run flag is absent, so opening the session fails.
                // The Dialogs only answers after 8 s, which keeps the box up over several
                // ProgramTimer ticks; the check below requires that timer's interval to be shorter
                // than that wait. The box has one button, so it is closed without a queued answer.
                form = Harness.MainWindow(false);
                Assert.Equal(new[] { "Cannot start user session. Running more than once?" }, dialogs.Messages);
            }
            Assert.True(Control<Timer>("ProgramTimer").Interval < 8000);
            Assert.True(form.Visible);
            Assert.False(Harness.EngineRunning);
        }

        [Fact]
        public void SummaryShowsTheEnginesCountersOnEachTick()
        {
            form = Harness.MainWindow(true);
            // Session: file modifs, confidential, cookies, cache, programs, registry, sensitive keys;
            // then the same seven totals, the last one absent.
            File.WriteAllText("/Virtual/statistics", "300 100 50 60 700 250 50  4294967295 2000000 1500000 0 9000000 0");

            // This tick reads the statistics file just written; the double space leaves one field
            // empty.
            Harness.Handler(form, "refreshTimer_Tick");

            // Each label is matched to its expected string by position, so the two arrays must
            // stay in the same order.
            Assert.Equal(new[] { "5", "2", "7", "10", "3", "9" },
                new[] { "lblInternet", "lblPrivacy", "lblSystemThread", "lblTotalInternet", "lblTotalPrivacy", "lblTotalThreads" }.Select(Text));
        }

        [Fact]
        public void SummaryTitleNamesWhatIsNotActive()
        {
            form = Harness.MainWindow(true);
            // The flag is removed after the window has started the engine, so the tick finds the
            // engine down and the title names the parts reported inactive.
            Harness.EngineRunning = false;

            Harness.Handler(form, "refreshTimer_Tick");

            Assert.Equal("selriTec Internet Shield is not active (svc, hlpr)", Text("lblTitle"));
        }

        [Fact]
        public void ProcessListFollowsTheEnginesProcessEventsWithoutItsOwnHelpers()
        {
            form = Harness.MainWindow(true);
            BZ bz = Control<BZ>("bz");
            ListView list = Control<ListView>("lvProcesses");
            string helper = Path.Combine(Harness.Root, "BzRpcSs.exe");
            // The helper is a copy of /bin/sleep and differs from the second process only by its
            // name, BzRpcSs.exe; only the plain sleep may appear in the list.
            File.Copy("/bin/sleep", helper, true);

            // Both processes sleep for 30 s so they outlive the wait. Their events arrive
            // asynchronously, which is why WaitFor pumps messages until the list fills.
            Assert.True(bz.api.ShellExecute(helper, "30", bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, 0));
            Assert.True(bz.api.ShellExecute("/bin/sleep", "30", bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, 0));
            Harness.WaitFor(() => list.Items.Count > 0);
            Assert.Equal(new[] { "sleep" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

            foreach (string line in File.ReadAllLines("/Virtual/processes"))
                Process.GetProcessById(int.Parse(line.Split(' ')[0])).Kill();
            Harness.WaitFor(() => list.Items.Count == 0);
        }

        [Fact]
        public void ProcessEventBeforeTheWindowIsShownRefreshesNothing()
        {
            // This test bypasses Harness.MainWindow, so it forces the earlier windows'
            // finalization itself. The window is built but never shown.
            Harness.FinalizeEarlierWindows();
            form = new frmMainSummary(true);
            BZ bz = Control<BZ>("bz");

            form.BzEventsCallback(bz.api.BZEVENT_PROCESS_STARTED, 1, bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, "/bin/sleep");

            Assert.Empty(Control<ListView>("lvProcesses").Items);
        }

        [Fact]
        public void ProgramsPageListsWhatIsInsideAndUninstallsAnActivatedProgram()
        {
            // The uninstaller removes its own entry, as an uninstaller does.
            string entry = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                        ".mono/registry/CurrentUser/software/dortevio/bzuninstallers/editor");
            // The entry's path is the lower-case directory that holds the key under
            // ~/.mono/registry, so the uninstall command rm -r deletes the entry itself.
            Harness.Uninstallers("Editor", "/bin/rm", "-r " + entry);
            // Of the two files, only setup.msi is expected in the virtualized-files list.
            Harness.UntrustedFiles("setup.msi", "notes.txt");
            form = Harness.MainWindow(true);
            ListView list = Control<ListView>("listView");

            Harness.Handler(form, "btnProgram_Click");
            // A lower child index is drawn in front, so the list must come before RightWorkarea or
            // it would sit hidden behind that picture.
            Assert.True(form.Controls.GetChildIndex(list) < form.Controls.GetChildIndex(Control<PictureBox>("RightWorkarea")), "hidden behind the page");
            Assert.Equal(new[] { "Editor" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "setup.msi" }, Control<ListBox>("lstVirtualizedFiles").Items.Cast<string>());
            Assert.False(Control<Label>("lblMsg").Visible);

            list.Items[0].Selected = true;
            // Raises ItemActivate through the protected OnItemActivate, as activating the selected
            // item would, which runs its uninstaller.
            typeof(ListView).GetMethod("OnItemActivate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { EventArgs.Empty });
            // Once rm has removed the entry, a ProgramTimer tick must drop it from the list, and
            // reopening the page with no program left shows lblMsg.
            Harness.WaitFor(() => !Directory.Exists(entry));
            Harness.Handler(form, "ProgramTimer_Tick");
            Assert.Empty(list.Items);
            Harness.Handler(form, "btnProgram_Click");
            Assert.True(Control<Label>("lblMsg").Visible);
        }

        [Fact]
        public void SnapshotPageCreatesASnapshotFile()
        {
            Harness.UntrustedFiles("app.exe");
            string snapshot = Path.Combine(Harness.Root, "page.bz");
            File.Delete(snapshot);
            form = Harness.MainWindow(true);
            Harness.Handler(form, "btnSnapShot_Click");

            // The one queued answer goes to the save dialog as the snapshot path. The result box
            // has a single button, so it is closed and its text recorded.
            using (var dialogs = new Dialogs(snapshot))
            {
                Harness.Handler(form, "btnCreate_Click");
                Harness.WaitFor(() => dialogs.Messages.Length == 1);
                Assert.Equal("Snapshot created successfully", dialogs.Messages[0]);
            }
            // tar -tf with a member name exits 0 only if the archive holds ./app.exe.
            Assert.Equal(0, Harness.Run("tar", "-tf \"" + snapshot + "\" ./app.exe"));
        }

        [Fact]
        public void SnapshotPageSaysWhenASnapshotCannotBeCreated()
        {
            form = Harness.MainWindow(true);
            Harness.Handler(form, "btnSnapShot_Click");
            // Deleting the untrusted group after the page is open makes the snapshot fail.
            Directory.Delete(Harness.Untrusted, true);

            // The worker must reach the window's controls from the window's own thread.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            // With cross-thread checks on, any touch of the window's controls from the worker
            // thread throws. The checks are turned off again before the assertion so that later
            // tests run without them.
            using (var dialogs = new Dialogs(Path.Combine(Harness.Root, "none.bz")))
            {
                Harness.Handler(form, "btnCreate_Click");
                // btnCreate becoming enabled again marks the end of the worker.
                Harness.WaitFor(() => Control<Button>("btnCreate").Enabled);
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                Assert.Equal(new[] { "Snapshot could not be created" }, dialogs.Messages);
            }
            // Recreates an empty untrusted group for the tests that follow.
            Harness.UntrustedFiles();
        }

        [Fact]
        public void SnapshotPageReportsARestoreThatIsRefused()
        {
            string notASnapshot = Path.Combine(Harness.Root, "page-notes.bz");
            // A plain text file with the .bz extension, which the restore must refuse.
            File.WriteAllText(notASnapshot, "not an archive");
            form = Harness.MainWindow(true);
            Harness.Handler(form, "btnSnapShot_Click");

            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            // Answers in order: Yes to the confirmation box, then the path to the open dialog. The
            // first recorded message is the confirmation text, so the failure is the second.
            using (var dialogs = new Dialogs("Yes", notASnapshot))
            {
                Harness.Handler(form, "btnRestore_Click");
                Harness.WaitFor(() => dialogs.Messages.Length == 2);
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                Assert.Equal("Snapshot could not be restored", dialogs.Messages[1]);
            }
        }

        [Fact]
        public void TrayMenuSurfsOutsideTheSandboxAfterItsWarning()
        {
            string browser = Path.Combine(Harness.Root, "browser.sh"), surfed = Path.Combine(Harness.Root, "surfed");
            // The BROWSER variable points at this script, so a browser launch shows up as the
            // marker file appearing.
            File.WriteAllText(browser, "#!/bin/sh\ntouch " + surfed + "\n");
            Assert.Equal(0, Harness.Run("chmod", "+x " + browser));
            Environment.SetEnvironmentVariable("BROWSER", browser);
            form = Harness.MainWindow(true);
            ToolStripMenuItem mnuSurf = Control<ToolStripMenuItem>("mnuSurf");

            Assert.True(mnuSurf.Available);
            // Yes answers the warning shown before surfing; the launch is awaited after the
            // Dialogs is disposed.
            using (new Dialogs("Yes"))
                mnuSurf.PerformClick();
            Harness.WaitFor(() => File.Exists(surfed));
        }

        [Fact]
        public void TrayMenuUnloadClosesTheWindowWhenTheEngineIsDown()
        {
            form = Harness.MainWindow(true);
            // Clearing the flag makes the engine appear down when Unload runs.
            Harness.EngineRunning = false;
            ToolStripMenuItem mnuUnload = Control<ToolStripMenuItem>("mnuUnload");

            Assert.True(mnuUnload.Available);
            using (var dialogs = new Dialogs("Yes"))
            {
                mnuUnload.PerformClick();
                // Exactly one box is expected, and it is confirmed with Yes.
                Assert.Single(dialogs.Messages);
            }
            Assert.True(form.IsDisposed);
            // session starts as true, so a false after the call shows that IsBzActive reported the
            // session stopped.
            bool service = false, helpers = false, session = true;
            Control<BZ>("bz").api.IsBzActive(ref service, ref helpers, ref session);
            Assert.False(session);
        }

        [Fact]
        public void MinimizeCloseAndOpenAndDoubleClickShowAndHideTheWindow()
        {
            form = Harness.MainWindow(true);

            // Without a window manager (Xvfb) the window cannot be iconified; it goes to the taskbar.
            Harness.Handler(form, "btnMinimize_Click");
            Assert.True(form.ShowInTaskbar);

            // Close only hides the window: it stays undisposed, and mnuOpen brings it back in
            // Normal state.
            Harness.Handler(form, "btnClose_Click");
            Assert.False(form.Visible);
            Control<ToolStripMenuItem>("mnuOpen").PerformClick();
            Assert.True(form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);

            Harness.Handler(form, "btnClose_Click");
            // A left-button event with a click count of 2 stands for the double-click on the tray
            // icon.
            Harness.Handler(form, "notifyIcon_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(form.Visible);
            Assert.False(form.IsDisposed);
        }
    }
}
