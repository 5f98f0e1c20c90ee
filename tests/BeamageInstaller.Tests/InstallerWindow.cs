/*
 * Starts the real installer through its assembly entry point on a separate STA thread and reaches
 * MainForm's private controls by reflection. Every read and click is marshalled onto that UI
 * thread with Form.Invoke. A static constructor points Mono's registry and the data folder at a
 * temporary folder for this run and puts the MsiExec program folder first on PATH. Registry
 * helpers seed and query the Uninstall key that the installer reads. Test parallelization is off
 * because all tests share that registry, those folders and the static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeamageInstaller.Tests
{
    /// <summary>
    /// The installer's window as Program starts it, on its own UI thread, with the registry and
    /// LocalApplicationData in a temporary folder. Message boxes are closed; their captions and texts are kept.
    /// </summary>
    sealed class InstallerWindow : IDisposable
    {
        private const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        /// <summary>
        /// A fresh GUID per test process keeps runs from seeing each other's registry or files;
        /// being static, the folder stays the same for every test in the process.
        /// </summary>
        private static readonly string Sandbox = Path.Combine(Path.GetTempPath(), "BeamageInstaller.Tests." + Guid.NewGuid());
        public static string LocalData => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        static InstallerWindow()
        {
            // Set in the static constructor, so they are in place before this class starts any
            // window or touches the registry.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Sandbox, "registry"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Sandbox, "data"));
            // Walks five levels up from the test output folder to reach stubs/MsiExec; with it
            // first on PATH, a plain MsiExec.exe run by the installer resolves there.
            string msiExec = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/MsiExec"));
            Environment.SetEnvironmentVariable("PATH", msiExec + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        private readonly Thread uiThread;
        public readonly MainForm Form;
        public readonly List<string> Boxes = new List<string>();

        public InstallerWindow()
        {
            // Invoking the entry point runs Program.Main, so the window is built as in a normal
            // start, and Application.Run keeps this thread busy until the form closes.
            uiThread = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            // Polls until OpenForms lists a MainForm whose handle exists, because Invoke needs a
            // created handle.
            while ((Form = Application.OpenForms.OfType<MainForm>().FirstOrDefault()) == null || !Form.IsHandleCreated)
            {
                Thread.Sleep(50);
            }
            Form.Invoke((Action)(() =>
            {
                // A Windows Forms timer ticks on the UI thread, even while a modal message box
                // runs its own message loop, so every 200 ms it can find and close any box opened
                // since.
                var boxCloser = new System.Windows.Forms.Timer { Interval = 200 };
                boxCloser.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                    {
                        // msgbox_text is read by reflection; where the field is absent the
                        // null-conditional yields null and the entry ends as "caption: " with no
                        // text.
                        Boxes.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                        box.Close();
                    }
                };
                boxCloser.Start();
            }));
        }

        /// <summary>
        /// Reads a non-public MainForm field by name; a wrong name makes GetField return null and
        /// this call throw NullReferenceException.
        /// </summary>
        public T Get<T>(string field) => (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public string Text(string control) => On(() => Get<Control>(control).Text);

        /// <summary>
        /// Invoke blocks until the delegate has run on the UI thread and returns its result, cast
        /// back to T.
        /// </summary>
        public T On<T>(Func<T> action) => (T)Form.Invoke(action);

        /// <summary>
        /// The dummy return value lets a void action go through On, so the click runs on the UI
        /// thread and Click waits for it.
        /// </summary>
        public void Click(string button) => On(() => { Get<Button>(button).PerformClick(); return 0; });

        public string Extracted(string folder) => Path.Combine(LocalData, "Taldelio-EO_Intaller", folder);

        public void Dispose()
        {
            // A test may already have closed the form; closing it ends Application.Run, which lets
            // the UI thread finish so Join can return.
            if (!Form.IsDisposed)
            {
                On(() => { Form.Close(); return 0; });
            }
            uiThread.Join();
        }

        /// <summary>
        /// Whether the condition holds within ten seconds: the window manager and the form's own threads act later.
        /// </summary>
        public static bool Eventually(Func<bool> condition)
        {
            // Up to 100 checks 100 ms apart, about ten seconds, then one final check gives the
            // result.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        public static void Register(string productCode, string displayName, string uninstallString = null)
        {
            using (RegistryKey product = Registry.LocalMachine.CreateSubKey(Uninstall + "\\" + productCode))
            {
                product.SetValue("DisplayName", displayName);
                if (uninstallString != null)
                {
                    product.SetValue("UninstallString", uninstallString);
                }
            }
        }

        public static bool Registered(string displayName)
        {
            // CreateSubKey opens the key or creates it when absent, so an empty sandbox registry
            // needs no setup.
            using (RegistryKey uninstall = Registry.LocalMachine.CreateSubKey(Uninstall))
            {
                return uninstall.GetSubKeyNames().Any(productCode =>
                {
                    using (RegistryKey product = uninstall.OpenSubKey(productCode))
                    {
                        // Calling Equals on the expected name makes a missing DisplayName, which
                        // reads as null, simply not match.
                        return displayName.Equals(product.GetValue("DisplayName"));
                    }
                });
            }
        }

        /// <summary>
        /// An empty Uninstall key, but for the Visual C++ Redistributables that the installer needs
        /// </summary>
        public static void ResetRegistry(bool withRedistributableX64 = true)
        {
            using (RegistryKey uninstall = Registry.LocalMachine.CreateSubKey(Uninstall))
            {
                foreach (string productCode in uninstall.GetSubKeyNames())
                {
                    // Every product is removed, so entries left by earlier tests can't change this
                    // test's outcome.
                    uninstall.DeleteSubKeyTree(productCode);
                }
            }
            Register("VC_redist.x86", "Microsoft Visual C++ 2015-2022 Redistributable (x86)");
            if (withRedistributableX64)
            {
                // Leaving out the x64 entry is how tests make the installer find that
                // redistributable missing.
                Register("VC_redist.x64", "Microsoft Visual C++ 2015-2022 Redistributable (x64)");
            }
        }
    }
}
