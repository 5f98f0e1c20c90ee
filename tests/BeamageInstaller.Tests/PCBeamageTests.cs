using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BeamageInstaller.Tests
{
    public class PCBeamageTests
    {
        public PCBeamageTests()
        {
            InstallerWindow.ResetRegistry();
        }

        private static void AssertInstalled(InstallerWindow window)
        {
            Assert.Equal("Done!", window.Text("labelSoftwareName"));
            Assert.True(InstallerWindow.Registered("PC-Beamage V1.08.10"));
            Assert.Empty(window.Boxes);
            // The drivers' thread that the button starts installs them and cleans up after itself
            Assert.True(InstallerWindow.Eventually(() => !Directory.Exists(window.Extracted("Drivers"))));
        }

        [Fact]
        public void PCBeamageButtonInstallsTheSoftwareAndRecordsTheDate()
        {
            using (var window = new InstallerWindow())
            {
                window.Click("buttonPCBeamage");

                Assert.Equal("PC-Beamage V1.08.10 has been installed!", window.Text("labelCurrentProcess"));
                Assert.Equal(100, window.On(() => window.Get<CircularProgressBar>("circularProgressBar").Value));
                AssertInstalled(window);
                DateTime today = DateTime.Today;
                // Compares every line of the date file: the current month and year as plain
                // numbers, then the values 6 and 1.
                Assert.Equal(new[] { today.Month.ToString(), today.Year.ToString(), "6", "1" },
                    File.ReadAllLines(InstallerWindow.LocalData + @"\Taldelio-EO\BeamageInstallationDate.csv"));
                Assert.False(File.Exists(Path.Combine(window.Extracted("Installers"), "PC-Beamage.exe")));
            }
        }

        [Fact]
        public void PCBeamageButtonUninstallsAnOlderVersionThroughMsiExec()
        {
            // Records an older version with an MsiExec uninstall string; the test passes only if
            // that entry is gone after the click.
            InstallerWindow.Register("{0B7D4C2A-5E31-4F86-A9D0-7C3E2B1F6A95}", "PC-Beamage V1.07.10", "MsiExec.exe /X{0B7D4C2A-5E31-4F86-A9D0-7C3E2B1F6A95}");
            using (var window = new InstallerWindow())
            {
                window.Click("buttonPCBeamage");

                Assert.False(InstallerWindow.Registered("PC-Beamage V1.07.10"));
                AssertInstalled(window);
            }
        }

        [Fact]
        public void PCBeamageButtonOfflineWithoutTheRedistributableKeepsTheInstallsResult()
        {
            InstallerWindow.ResetRegistry(withRedistributableX64: false);
            using (var window = new InstallerWindow())
            {
                window.Click("buttonPCBeamage");

                // The drivers' thread tells of the missing redistributable, then ends without touching the window
                Assert.True(InstallerWindow.Eventually(() => window.Boxes.Count == 1));
                // The extra second lets the drivers' thread finish, so the checks after it would
                // catch a late change to the labels or the progress.
                Thread.Sleep(1000);
                Assert.StartsWith("Installation error: This installation needs the Microsoft Visual C++ Redistributable for (x64)", window.Boxes[0]);
                Assert.Equal("Done!", window.Text("labelSoftwareName"));
                Assert.Equal(100, window.On(() => window.Get<CircularProgressBar>("circularProgressBar").Value));
            }
        }

        [Fact]
        public void InstallAllReportsSoftwareAndDrivers()
        {
            using (var window = new InstallerWindow())
            {
                window.Click("buttonInstallAll");

                // The expected label text holds a newline between the two parts.
                Assert.Equal("PC-Beamage V1.08.10 and Camera Drivers\nhave been installed!", window.Text("labelCurrentProcess"));
                AssertInstalled(window);
            }
        }

        [Fact]
        public void CtrlShiftIRunsTheInteractiveInstall()
        {
            using (var window = new InstallerWindow())
            {
                MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                // OnKeyDown is protected, so reflection calls it on the UI thread with
                // Ctrl+Shift+I, without any real keyboard input.
                window.On(() => onKeyDown.Invoke(window.Form, new object[] { new KeyEventArgs(Keys.Control | Keys.Shift | Keys.I) }));

                AssertInstalled(window);
            }
        }
    }
}
