/*
 * Drives the installer window through its Drivers, Camera Firmware and Help buttons. It then
 * checks the labels, the progress value, the captured message boxes and the folders left behind.
 * The driver tests reset the sandboxed registry first, so the Visual C++ Redistributable entries
 * are present or absent as each case needs.
 */
using System;
using System.IO;
using Xunit;

namespace BeamageInstaller.Tests
{
    public class DriversFirmwareHelpTests
    {
        [Fact]
        public void DriversButtonInstallsEveryDriverAndRemovesTheExtractedFiles()
        {
            InstallerWindow.ResetRegistry();
            using (var window = new InstallerWindow())
            {
                window.Click("buttonCameraDriver");

                Assert.Equal("All drivers installed successfully!", window.Text("labelCurrentProcess"));
                Assert.Equal(100, window.On(() => window.Get<CircularProgressBar>("circularProgressBar").Value));
                // After a successful install the extracted driver files under LocalApplicationData
                // must be gone, and no message box may have been shown.
                Assert.False(Directory.Exists(window.Extracted("Drivers")));
                Assert.Empty(window.Boxes);
            }
        }

        [Fact]
        public void DriversButtonStopsWhenTheRedistributableIsMissingOffline()
        {
            InstallerWindow.ResetRegistry(withRedistributableX64: false);
            using (var window = new InstallerWindow())
            {
                window.Click("buttonCameraDriver");

                // Assert.Single fails when more or fewer than one box was captured, so the missing
                // redistributable must produce exactly one message and leave both labels empty and
                // the progress at zero.
                Assert.StartsWith("Installation error: This installation needs the Microsoft Visual C++ Redistributable for (x64)", Assert.Single(window.Boxes));
                Assert.Equal("", window.Text("labelSoftwareName"));
                Assert.Equal("", window.Text("labelCurrentProcess"));
                Assert.Equal(0, window.On(() => window.Get<CircularProgressBar>("circularProgressBar").Value));
                Assert.False(Directory.Exists(window.Extracted("Drivers")));
            }
        }

        [Fact]
        public void CameraFirmwareButtonRunsTheUpdaterAndRemovesIt()
        {
            using (var window = new InstallerWindow())
            {
                window.Click("buttonCameraFirmware");

                Assert.Equal("Done!", window.Text("labelSoftwareName"));
                Assert.Equal("Camera Firmware V1.70", window.Text("labelCurrentProcess"));
                Assert.Empty(window.Boxes);
                Assert.False(Directory.Exists(window.Extracted("Firmware")));
            }
        }

        [Fact]
        public void HelpButtonExtractsTheGuideIntoTheInstallerFolder()
        {
            // The guide is deleted first, so the check below proves that this click wrote it, not
            // an earlier run.
            string guide = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Taldelio-EO\Beamage Installer", "Beamage_Installer_Guide.pdf");
            File.Delete(guide);
            using (var window = new InstallerWindow())
            {
                window.Click("buttonHelp");

                // The file is read as text only to check that it begins with the PDF header.
                Assert.StartsWith("%PDF", File.ReadAllText(guide));
                // Mono can't hand a document to the desktop; on Windows its viewer opens the guide
                Assert.StartsWith("Help Error: Failed to open installer guide", Assert.Single(window.Boxes));
            }
        }
    }
}
