/*
 * Checks the installer's state right after start-up: the initial labels, a progress of zero shown
 * as "0%", and the folders and CSV files the start creates. It also covers the window chrome,
 * which is the minimize and close buttons and a left mouse press on the header panel.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BeamageInstaller.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheInstallerAtZeroAndCreatesItsFolders()
        {
            using (var window = new InstallerWindow())
            {
                Assert.Equal("Beamage Installer", window.Text("labelInstallerName"));
                Assert.Contains("V1.08.10", window.Text("buttonPCBeamage"));
                Assert.Contains("V1.70", window.Text("buttonCameraFirmware"));
                Assert.Equal(0, window.On(() => window.Get<CircularProgressBar>("circularProgressBar").Value));
                Assert.Equal("0%", window.Text("circularProgressBar"));
            }
            // Checked after the window is disposed, so these folders and files must already exist
            // from start-up.
            Assert.True(Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Taldelio-EO\Beamage Installer"));
            Assert.True(File.Exists(InstallerWindow.LocalData + @"\Taldelio-EO\BeamageInstallationDate.csv"));
            Assert.True(File.Exists(InstallerWindow.LocalData + @"\Taldelio-EO\InstallationLog.csv"));
        }

        [Fact]
        public void WindowButtonsMinimizeAndClose()
        {
            using (var window = new InstallerWindow())
            {
                window.Click("btnMinimized");
                // The window manager applies minimizing later, so the state is polled instead of
                // read once.
                Assert.True(InstallerWindow.Eventually(() => window.On(() => window.Form.WindowState) == FormWindowState.Minimized));
                window.Click("btnClose");
                // The test expects the close to finish within the click, so the form is already
                // disposed when Click returns and Dispose skips closing it again.
                Assert.True(window.Form.IsDisposed);
            }
        }

        [Fact]
        public void LeftMouseDownOnTheHeaderLeavesTheWindowOpen()
        {
            using (var window = new InstallerWindow())
            {
                // Calls the header panel's protected OnMouseDown directly with a left press at
                // (10,10); the test only needs the window to stay open afterwards.
                window.On(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window.Get<Panel>("HeadPanel"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) }));
                Assert.False(window.Form.IsDisposed);
            }
        }
    }
}
