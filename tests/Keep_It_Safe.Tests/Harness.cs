using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Keep_It_Safe.FormsNUCs;
using Microsoft.Win32;
using Xunit;

// The tests share the engine stand-in's state under /Virtual and one user session.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Keep_It_Safe.Tests
{
    /// <summary>
    /// Installs the program the way stubs/install.sh does, into a registry and settings folder of
    /// the tests' own, and reaches the forms' private controls and handlers.
    /// </summary>
    static class Harness
    {
        public static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "kis-tests");
        public static readonly string Settings = Path.Combine(Root, "DorteVio");
        public const string Untrusted = "/Virtual/Untrusted";
        const string RunFlag = "/Virtual/engine.run";

        static Harness()
        {
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("COMMON_APPDATA", Root);
            string install = Path.GetFullPath(Path.Combine(OutDir, "../../../../../stubs/install.sh"));
            Assert.Equal(0, Run("bash", "\"" + install + "\" \"" + OutDir + "\""));
            // BZ looks for BZClient.dll beside the running executable, here the test host.
            File.Copy(Path.Combine(OutDir, "BZClient.dll"),
                      Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "BZClient.dll"), true);
        }

        public static int Run(string file, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
            p.WaitForExit();
            return p.ExitCode;
        }

        /// <summary>Runs the built program from a shell, as a user would.</summary>
        public static int RunProgram(string args)
        {
            return Run("mono", "\"" + Path.Combine(OutDir, "Keep_It_Safe.exe") + "\" " + args);
        }

        public static bool EngineRunning
        {
            get { return File.Exists(RunFlag); }
            set { if (value) File.WriteAllText(RunFlag, ""); else File.Delete(RunFlag); }
        }

        /// <summary>An empty untrusted group holding the given files.</summary>
        public static void UntrustedFiles(params string[] names)
        {
            if (Directory.Exists(Untrusted)) Directory.Delete(Untrusted, true);
            foreach (string name in names)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Untrusted, name)));
                File.WriteAllText(Path.Combine(Untrusted, name), name);
            }
            Directory.CreateDirectory(Untrusted);
        }

        /// <summary>
        /// Uninstall entries as the engine reports them under HKCU, replacing earlier ones: each
        /// runs prog with args.
        /// </summary>
        public static void Uninstallers(params string[] nameProgArgs)
        {
            // Mono keeps each key it has opened: an entry that its uninstaller removed from disk
            // is not made again under the same name.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\DorteVio\BzUninstallers", false);
            for (int i = 0; i < nameProgArgs.Length; i += 3)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\DorteVio\BzUninstallers\" + nameProgArgs[i]))
                {
                    key.SetValue("DisplayName", nameProgArgs[i]);
                    key.SetValue("UninstallString", nameProgArgs[i + 1] + " " + nameProgArgs[i + 2]);
                    key.SetValue("strProgName", nameProgArgs[i + 1]);
                    key.SetValue("strParams", nameProgArgs[i + 2]);
                    key.SetValue("IconFile", nameProgArgs[i + 1]);
                }
            }
        }

        /// <summary>
        /// Finalizes the windows of earlier tests before a new one opens its session: their
        /// finalizer stops the user session that all of them share.
        /// </summary>
        public static void FinalizeEarlierWindows()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>The main window as Program.Main creates and shows it.</summary>
        public static frmMainSummary MainWindow(bool doEngineStart)
        {
            FinalizeEarlierWindows();
            var form = new frmMainSummary(doEngineStart);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Calls one of the form's own event handlers, as its control would.</summary>
        public static void Handler(object form, string name, EventArgs e = null)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        /// <summary>Pumps this thread's messages until the condition holds (at most 60 s).</summary>
        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Answers the modal windows that the code under test opens, in order: a message box with
    /// one button is closed and others take the next answer (a button's text), a file
    /// dialog takes a path, and any other window an action run on its own thread. Each message
    /// box's text is recorded.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly List<string> messages = new List<string>();
        readonly Queue<object> answers;
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly System.Threading.Timer timer;

        public Dialogs(params object[] answers) : this(TimeSpan.FromMilliseconds(100), answers) { }

        /// <summary>Answers nothing before the given time has passed.</summary>
        public Dialogs(TimeSpan firstAnswerAfter, params object[] answers)
        {
            this.answers = new Queue<object>(answers);
            timer = new System.Threading.Timer(_ => Poll(), null, firstAnswerAfter, TimeSpan.FromMilliseconds(100));
        }

        public string[] Messages
        {
            get { lock (messages) return messages.ToArray(); }
        }

        void Poll()
        {
            lock (messages)
            {
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { return; }
                foreach (Form f in forms)
                {
                    if (!f.Visible || !f.Modal || !f.IsHandleCreated || seen.Contains(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm" && !Harness.Field<bool>(f, "buttons_placed")) continue;
                    seen.Add(f);
                    try { Answer(f); }
                    catch (Exception e) { messages.Add("no answer: " + e.Message); }
                }
            }
        }

        void Answer(Form f)
        {
            string kind = f.GetType().Name;
            if (kind == "MessageBoxForm")
            {
                messages.Add(Harness.Field<string>(f, "msgbox_text"));
                Button[] buttons = Harness.Field<Button[]>(f, "buttons").Where(b => b != null).ToArray();
                string answer = buttons.Length == 1 ? buttons[0].Text : (string)answers.Dequeue();
                Button button = buttons.First(b => b.Text.Replace("&", "") == answer.Replace("&", ""));
                f.BeginInvoke(new MethodInvoker(button.PerformClick));
            }
            else if (kind == "DialogForm")
            {
                object dialog = Harness.Field<object>(f, "owner");
                string path = (string)answers.Dequeue();
                f.BeginInvoke(new MethodInvoker(() =>
                {
                    Harness.Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    Harness.Field<Button>(dialog, "openSaveButton").PerformClick();
                }));
            }
            else
            {
                var action = (Action<Form>)answers.Dequeue();
                f.BeginInvoke(new MethodInvoker(() => action(f)));
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
