/*
 * Extracts embedded payloads into per-user or program folders, runs them as child processes and
 * cleans up afterwards; the payloads are a software installer, driver files with a helper
 * installer, a firmware updater and a PDF guide. The software button starts the runtime check and
 * driver install on a separate thread, then uses registry Uninstall entries on the UI thread to
 * decide whether a previous version must be removed. It then runs a quiet install, checks the
 * result by registry name and version, and falls back to the interactive installer if that check
 * fails. Branding-dependent paths and names are set once in the constructor by
 * SetRalvalinInstaller. lastValueProgBar carries progress between steps, and infoSoftwareList
 * collects registry findings for the version check and the log. Most work blocks the UI thread, so
 * SetLabel and UpdateProgressBar force repaints themselves.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using Microsoft.Win32;
using System.Diagnostics;
using CyUSB;
using System.Net;
using System.Runtime.CompilerServices;

namespace BeamageInstaller
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Win32 message and hit-test values sent by MainForm_MouseDown, so that a press on any
        /// wired control is handled as if it were on the title bar; this is what lets the
        /// borderless window be dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Native imports used only for that drag: ReleaseCapture drops the mouse capture the
        /// control took on press, then SendMessage delivers the synthetic caption click to the
        /// form's handle.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Version text shared by both installer file names below. SetButtonName later reparses it
        /// out of those names, so the " V" prefix before it and the ".exe" suffix after it must
        /// keep their layout.
        /// </summary>
        private static string version = "V1.08.10";
        /// <summary>
        /// Kept with a leading backslash, because StartInstaller appends such names directly to a
        /// directory path. The form strips the first character with
        /// Substring(pcBeamage.IndexOf("P")), and "P" is at index 1 in both fields, so dropping
        /// ".exe" afterwards leaves the product name followed by " V1.08.10".
        /// </summary>
        private readonly string pcBeamage = "\\PC-Beamage " + version + ".exe";
        private readonly string pcBeamPro = "\\PC-BeamPro " + version + ".exe";

        /// <summary>
        /// Set by SetRalvalinInstaller to one of the two file-name fields; every label that shows
        /// the product name and version is derived from it.
        /// </summary>
        private string softwarePcBeamName;
        /// <summary>
        /// First command-line element, normally the executable path; StartInstaller takes its
        /// directory as the base for relative installer names.
        /// </summary>
        private readonly string applicationPath = Environment.GetCommandLineArgs()[0];
        /// <summary>
        /// Full path of the installed executable, built in SetRalvalinInstaller and launched by
        /// StartSoftwareAfterInstallation when a camera is connected.
        /// </summary>
        string pathPcBeamage;
        /// <summary>
        /// Program Files (x86) folder created at startup by SetGEOFolders; ExtractInstallerGuidePDF
        /// writes the help guide here.
        /// </summary>
        private readonly string pathDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Taldelio-EO\Beamage Installer";
        /// <summary>
        /// Used only to build the firmware button caption; ExtractFirmwareUpdater writes its file
        /// under a separate fixed name.
        /// </summary>
        private readonly string cameraFirmware = "\\BeamageUpdater - V1.70.exe";
        /// <summary>
        /// Substring searched for in registry DisplayName values to detect, uninstall and verify
        /// the main software.
        /// </summary>
        string shortNameSoftwareToSearch;
        /// <summary>
        /// Set by SetButtonName from the software file name (for example "V1.08.10").
        /// IsVersionUpdate compares it with versions parsed from the registry.
        /// </summary>
        string softwareVersion;

        /// <summary>
        /// Matched by substring against registry DisplayName values. ProcessDriverCameraInstall
        /// picks the entry that matches the OS bitness, while StartSoftwareAfterInstallation always
        /// checks the x86 one.
        /// </summary>
        private readonly string redisVS_2015_2022 = "Microsoft Visual C++ 2015-2022 Redistributable (x64)";
        private readonly string redisVS_2015_2022_x86 = "Microsoft Visual C++ 2015-2022 Redistributable (x86)";

        /// <summary>
        /// Per-user data folders, one per branding; SetGEOFolders or SetRalvalinFolders creates the
        /// one in use.
        /// </summary>
        private readonly string localPathDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Taldelio-EO";
        private readonly string localRalvalinPathDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Ralvalin Optics";
        private readonly string pathRalvalinDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Ralvalin Optics\BeamPro Installer";

        /// <summary>
        /// Name inserted into the failure message of ManualInstallationSoftware;
        /// SetRalvalinInstaller switches it for the alternate branding.
        /// </summary>
        private string softwareProcessName = "PC-Beamage";

        /// <summary>
        /// CSV files under per-user data. SetRalvalinInstaller repoints both for the alternate
        /// branding, and the folder setup methods create them empty if absent.
        /// CreateOrEditInstallationFile replaces the date file's whole content with infoFile.
        /// </summary>
        string pathBeamInstallDate = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Taldelio-EO\BeamageInstallationDate.csv";
        string pathBeamLogFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Taldelio-EO\InstallationLog.csv";

        /// <summary>
        /// CyUSB device list for the CyUSB driver class, created with the form.
        /// StartSoftwareAfterInstallation launches the installed software only when this list
        /// reports at least one device.
        /// </summary>
        private USBDeviceList usbDevices = new USBDeviceList(CyConst.DEVICES_CYUSB);

        Utility utility = new Utility();
        readonly CameraInstaller.InstallPath driverPath = new CameraInstaller.InstallPath();

        /// <summary>
        /// Progress cursor shared between steps. UpdateProgressBar records each value,
        /// UninstallSoftware stores where its scan ended, and the fill loops in the install
        /// handlers resume from it so the bar does not jump backwards.
        /// </summary>
        private int lastValueProgBar;

        /// <summary>
        /// infoFile holds the lines written to the installation-date file; infoLog is rebuilt from
        /// scratch each time CreateOrEditLogFile runs.
        /// </summary>
        List<string> infoFile = new List<string>();
        List<string> infoLog = new List<string>();

        /// <summary>
        /// Registry entries found by IsSoftwareInstalled, kept for the whole session and read by
        /// IsVersionUpdate and CreateOrEditLogFile. Entries from earlier scans stay in it,
        /// including the runtime checks and the version seen before an uninstall.
        /// </summary>
        List<InformationSoftware> infoSoftwareList = new List<InformationSoftware>();
        public MainForm()
        {
            // InitializeComponent must run first because SetRalvalinInstaller writes to labels,
            // buttons, the logo and the tooltip. SetRalvalinInstaller also creates folders under
            // Program Files (x86), so the process needs write access there; otherwise
            // Directory.CreateDirectory throws out of the constructor.
            InitializeComponent();
            SetRalvalinInstaller(IsRalvalinInstaller());
            // Offset 17 skips everything in cameraFirmware before its version and leaves "
            // V1.70.exe". That text becomes the caption's second line, " V1.70"; the name has no
            // "PC", so softwareVersion is left untouched.
            SetButtonName(buttonCameraFirmware, cameraFirmware, "Camera Firmware", 17);
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.I)
            {
                // The index of "P" in pcBeamage is 1, so this drops the leading backslash;
                // removing ".exe" then leaves the name plus version for the labels.
                string softwareName = softwarePcBeamName.Substring(pcBeamage.IndexOf("P")).Replace(".exe", "");

                lastValueProgBar = 0;

                SetLabel(labelSoftwareName, softwareName, 316, 55);
                SetLabel(labelCurrentProcess, "Installing " + softwareName, 266, 332);
                // Animates 0 to 50 at 30 ms per step on the UI thread, about 1.5 s in total,
                // before ManualInstallationSoftware takes over. SetLabel and UpdateProgressBar
                // repaint on their own, so the animation shows despite the blocking sleeps.
                for (int i = lastValueProgBar; i <= 50; i++)
                {
                    UpdateProgressBar(i);
                    Thread.Sleep(30);
                }

                lastValueProgBar = 50;

                ManualInstallationSoftware();
            }
        }
        private void MainForm_Load(object sender, EventArgs e)
        {         
            //Set the circular progress bar
            circularProgressBar.Value = 0;
            // Replaces the designer's sample value of 75 so the window opens at 0%.
            circularProgressBar.Maximum = 100;
            circularProgressBar.Text = "0%";
            DateTime installationDate = DateTime.Today;

            //Save installation date into the list
            infoFile.Add(installationDate.Month.ToString());
            // infoFile gets today's month and then the year, followed by two fixed entries. This
            // list becomes the whole content of the date file written by
            // CreateOrEditInstallationFile.
            infoFile.Add(installationDate.Year.ToString());
            infoFile.Add("6");
            infoFile.Add("1");

            //Set the title for all labels to no text
            labelCurrentProcess.Text = "";
            // Clears the designer's placeholder texts so both labels start empty.
            labelSoftwareName.Text = "";

        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Wired to the header, side panel, labels, logo and progress bar, so dragging any of
            // them moves the window; only the left button starts a drag.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                // With HT_CAPTION, Windows runs its normal title-bar move loop for this form until
                // the button is released.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }

        }

        #region Embedded resources

        /// <summary>
        /// Extracts an embedded installer (PC-Beamage or PC-BeamPro) to LocalApplicationData folder
        /// Path: C:\Users\<User>\AppData\Local\Taldelio-EO_Intaller\Installers\PC-Beamage.exe
        /// </summary>
        private string ExtractPCBeamageInstaller()
        {
            // Per-user staging folder shared with ExtractAllDriversWithArchitecture and
            // ExtractFirmwareUpdater, each of which works in its own subfolder.
            string baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Taldelio-EO_Intaller");
            string targetFolder = Path.Combine(baseFolder, "Installers");
            
            // A failure to create the folder returns null, which every caller treats as a failed
            // extraction and reports in a message box.
            try
            {
                // Create Installers subdirectory
                if (!Directory.Exists(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }
            }
            catch (Exception)
            {
                return null;
            }

            // Just use the simple fixed names - no version confusion
            string installerName = IsRalvalinInstaller() ? "PC-BeamPro.exe" : "PC-Beamage.exe";

            // Try multiple possible resource names
            string[] possibleResourceNames = new[]
            {
                $"BeamageInstaller.Software.{installerName}",
                "BeamageInstaller.Software.PC_Beamage.exe",
                "BeamageInstaller.Software.PC_BeamPro.exe",
                $"BeamageInstaller.{installerName}"
            };

            // Names are tried in array order and the first resource that exists wins; a miss
            // yields null, so no stream is left open. The file is always written under
            // installerName, whichever resource matched, and File.Create overwrites a copy left by
            // an earlier run.
            try
            {
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                Stream resourceStream = null;
                string foundResourceName = null;
                
                // Find which resource name works
                foreach (string resourceName in possibleResourceNames)
                {
                    resourceStream = assembly.GetManifestResourceStream(resourceName);
                    if (resourceStream != null)
                    {
                        foundResourceName = resourceName;
                        break;
                    }
                }

                // None of the candidate names exist in the assembly.
                if (resourceStream == null)
                {
                    return null;
                }

                string installerPath = Path.Combine(targetFolder, installerName);
                
                // Both streams are disposed after the copy, including when CopyTo throws; that
                // exception then becomes the null return below.
                using (resourceStream)
                using (FileStream fileStream = File.Create(installerPath))
                {
                    resourceStream.CopyTo(fileStream);
                }

                return installerPath;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Extracts ALL driver files with architecture folders preserved
        /// Path: C:\Users\<User>\AppData\Local\Taldelio-EO_Intaller\Drivers\x86\... and x64\...
        /// </summary>
        private string ExtractAllDriversWithArchitecture()
        {
            // The folder is rebuilt from scratch on each call, so no stale files from an earlier
            // run sit next to the new ones.
            string baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Taldelio-EO_Intaller");
            string targetFolder = Path.Combine(baseFolder, "Drivers");
            
            // Delete existing driver folder if it exists
            try
            {
                if (Directory.Exists(targetFolder))
                {
                    Directory.Delete(targetFolder, true);
                    // Short pause before recreating the same path, giving Windows time to finish
                    // removing the old tree.
                    System.Threading.Thread.Sleep(100);
                }
                Directory.CreateDirectory(targetFolder);
            }
            catch (Exception)
            {
                return null;
            }

            // Extract driver files individually with known paths
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Counts the files actually written. The method fails only when the count is zero, so
            // a partial set still returns the folder. The most it can reach is 3 × 2 + 4 + 7 × 2 =
            // 24.
            int extractedCount = 0;

            // CyUSB driver files
            string[] cyusbFiles = {
                "cyusb3.inf",
                "cyusb3.cat",
                "CYUSB3.sys"
            };

            // Extract CyUSB drivers for both architectures
            string[] architectures = { "x86", "x64" };
            // Produces Drivers\x86 and Drivers\x64, each holding the three CyUSB files;
            // InstallDriversFromEmbeddedResources later uses the folder that matches the OS
            // bitness.
            foreach (string arch in architectures)
            {
                string archFolder = Path.Combine(targetFolder, arch);
                // These CreateDirectory calls sit outside the per-file try blocks, so a failure
                // here propagates to the caller instead of being skipped.
                Directory.CreateDirectory(archFolder);

                foreach (string fileName in cyusbFiles)
                {
                    // Manifest resource names are the default namespace followed by the project
                    // folder path and the file name, all joined with dots; this string must match
                    // that layout.
                    string resourceName = $"BeamageInstaller.Drivers.{arch}.{fileName}";

                    // Read or write errors for one file are swallowed so the remaining files are
                    // still attempted.
                    try
                    {
                        using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
                        {
                            // A missing resource is skipped silently; using accepts a null
                            // resource, so continue needs no cleanup.
                            if (resourceStream == null)
                            {
                                continue;
                            }

                            string outputPath = Path.Combine(archFolder, fileName);
                            using (FileStream fileStream = File.Create(outputPath))
                            {
                                resourceStream.CopyTo(fileStream);
                            }
                            extractedCount++;
                        }
                    }
                    catch (Exception)
                    {
                        // Continue
                    }
                }
            }

            // FTDI driver files
            string ftdiFolder = Path.Combine(targetFolder, "FTDI");
            // The four FTDI .inf and .cat files sit directly in Drivers\FTDI; their binaries go
            // into the amd64 and i386 subfolders below.
            Directory.CreateDirectory(ftdiFolder);

            string[] ftdiFiles = {
                "ftdibus.cat",
                "ftdibus.inf",
                "ftdiport.cat",
                "ftdiport.inf"
            };

            foreach (string fileName in ftdiFiles)
            {
                string resourceName = $"BeamageInstaller.Drivers.FTDI.{fileName}";

                try
                {
                    using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
                    {
                        if (resourceStream == null)
                        {
                            continue;
                        }

                        string outputPath = Path.Combine(ftdiFolder, fileName);
                        using (FileStream fileStream = File.Create(outputPath))
                        {
                            resourceStream.CopyTo(fileStream);
                        }
                        extractedCount++;
                    }
                }
                catch (Exception)
                {
                    // Continue
                }
            }

            // FTDI architecture-specific files
            string[] ftdiArchs = { "amd64", "i386" };
            // Both FTDI binary sets are extracted regardless of OS bitness; the two lists differ
            // only in the name of the ftd2xx library.
            foreach (string arch in ftdiArchs)
            {
                string archFolder = Path.Combine(ftdiFolder, arch);
                Directory.CreateDirectory(archFolder);

                string[] archFiles = arch == "amd64"
                    ? new[] { "ftdibus.sys", "ftbusui.dll", "ftd2xx64.dll", "ftlang.dll", "ftser2k.sys", "ftserui2.dll", "ftcserco.dll" }
                    : new[] { "ftdibus.sys", "ftbusui.dll", "ftd2xx.dll", "ftlang.dll", "ftser2k.sys", "ftserui2.dll", "ftcserco.dll" };

                foreach (string fileName in archFiles)
                {
                    string resourceName = $"BeamageInstaller.Drivers.FTDI.{arch}.{fileName}";

                    try
                    {
                        using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
                        {
                            if (resourceStream == null)
                            {
                                continue;
                            }

                            string outputPath = Path.Combine(archFolder, fileName);
                            using (FileStream fileStream = File.Create(outputPath))
                            {
                                resourceStream.CopyTo(fileStream);
                            }
                            extractedCount++;
                        }
                    }
                    catch (Exception)
                    {
                        // Continue
                    }
                }
            }

            // Zero means either no driver resource was found or every write failed.
            if (extractedCount == 0)
            {
                return null;
            }

            return targetFolder;
        }

        /// <summary>
        /// Extract and locate the helper installer
        /// </summary>
        private string ExtractHelperDriverInstaller(string targetFolder)
        {
            // Determine which architecture
            string installerName64 = "BeamDriversInstaller_x64.exe";
            string installerName86 = "BeamDriversInstaller_x86.exe";
            // Chooses the helper by operating-system bitness, not by the bitness of this process.
            string installerName = Environment.Is64BitOperatingSystem ? installerName64 : installerName86;
            // Written into the drivers folder, so the recursive cleanup in
            // InstallDriversFromEmbeddedResources also removes the helper.
            string outputPath = Path.Combine(targetFolder, installerName);

            try
            {
                // Extract from embedded resources
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // Unlike the other extractions there is one fixed resource name; a miss returns
                // null and stops the driver install.
                string resourceName = $"BeamageInstaller.Drivers.{installerName}";
                
                using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
                {
                    if (resourceStream == null)
                    {
                        return null;
                    }
                    
                    using (FileStream fileStream = File.Create(outputPath))
                    {
                        resourceStream.CopyTo(fileStream);
                    }
                }

                return outputPath;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Extracts firmware updater to LocalApplicationData folder
        /// Path: C:\Users\<User>\AppData\Local\Taldelio-EO_Intaller\Firmware\BeamageUpdater_V1.70.exe
        /// </summary>
        private string ExtractFirmwareUpdater()
        {
            // Staging subfolder for the updater; ButtonInstallCameraFirmware_Click deletes it
            // again if no files remain after the run.
            string baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Taldelio-EO_Intaller");
            string targetFolder = Path.Combine(baseFolder, "Firmware");
            
            try
            {
                // Create Firmware subdirectory
                if (!Directory.Exists(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }
            }
            catch (Exception)
            {
                return null;
            }

            // Simple fixed name
            string firmwareName = "BeamageUpdater_V1.70.exe";

            // Try multiple possible resource names
            string[] possibleResourceNames = new[]
            {
                $"BeamageInstaller.Software.{firmwareName}",
                "BeamageInstaller.Software.BeamageUpdater"
            };

            // Same first-match lookup as the installer extraction; the output file always gets
            // firmwareName, whichever resource was found.
            try
            {
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                Stream resourceStream = null;
                
                // Find which resource name works
                foreach (string resourceName in possibleResourceNames)
                {
                    resourceStream = assembly.GetManifestResourceStream(resourceName);
                    if (resourceStream != null)
                    {
                        break;
                    }
                }

                if (resourceStream == null)
                {
                    return null;
                }

                string firmwarePath = Path.Combine(targetFolder, firmwareName);
                
                using (resourceStream)
                using (FileStream fileStream = File.Create(firmwarePath))
                {
                    resourceStream.CopyTo(fileStream);
                }

                return firmwarePath;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Extracts installer guide PDF to the installer folder under Program Files (x86)
        /// </summary>
        private string ExtractInstallerGuidePDF()
        {
            // Both the file name and the folder depend on the branding. The guide is written under
            // Program Files (x86), and File.Create overwrites the copy left by a previous click.
            string pdfName = IsRalvalinInstaller() ? "BeamPro_Installer_Guide.pdf" : "Beamage_Installer_Guide.pdf";
            string targetFolder = IsRalvalinInstaller() ? pathRalvalinDirectory : pathDirectory;
            string outputPath = Path.Combine(targetFolder, pdfName);

            try
            {
                // Create target folder if it doesn't exist
                if (!Directory.Exists(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }

                // Extract from embedded resources
                string resourceName = $"BeamageInstaller.Guide.{pdfName}";
                
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                
                using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
                {
                    if (resourceStream == null)
                    {
                        return null;
                    }
                    
                    using (FileStream fileStream = File.Create(outputPath))
                    {
                        resourceStream.CopyTo(fileStream);
                    }
                }

                return outputPath;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Starts the software installation using the extracted executable directly
        /// </summary>
        private Process StartQuietInstallFromEmbedded(string installerPath)
        {
            // A null return means nothing was started; callers then rely on the registry check to
            // choose the fallback.
            if (string.IsNullOrEmpty(installerPath) || !File.Exists(installerPath))
            {
                return null;
            }

            try
            {
                Process installProcess = new Process();
                installProcess.StartInfo.FileName = installerPath;
                // The extracted installer receives "/quiet" and runs with a hidden window, so the
                // user sees only this form's progress bar. The call blocks until the installer
                // exits and returns the exited Process, which the caller disposes.
                installProcess.StartInfo.Arguments = "/quiet";
                installProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                installProcess.Start();
                installProcess.WaitForExit();
                
                return installProcess;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Run the driver installer exactly like manual steps
        /// </summary>
        private bool RunDriverInstaller(string installerPath, string infPath)
        {
            // Both files are checked first, so a failed extraction reports false instead of a
            // failed process start.
            if (!File.Exists(installerPath))
            {
                return false;
            }

            if (!File.Exists(infPath))
            {
                return false;
            }

            try
            {
                // Arguments must be "1 c:\...\inf\file_name.inf" for x86 or "2 c:\...\inf\file_name.inf" for x64 with double quotes
                string driverParameter = Environment.Is64BitOperatingSystem ? "2" : "1";
                // For example, on 64-bit Windows this gives 2 "C:\...\Drivers\x64\cyusb3.inf"; the
                // quotes keep a path containing spaces as one argument.
                string arguments = $"{driverParameter} \"{infPath}\"";
                
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = installerPath,
                    Arguments = arguments,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                // Standard output is read to the end before WaitForExit. With output redirected,
                // waiting first could block once the pipe buffer fills and the helper stalls on
                // its write. Exit codes 0 and 1 both count as success.
                using (Process process = Process.Start(psi))
                {
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();

                    // Return true if exit code is 0 (success) or 1 (updated)
                    return process.ExitCode == 0 || process.ExitCode == 1;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Installs drivers using the same approach as manual installation
        /// </summary>
        private void InstallDriversFromEmbeddedResources(bool isOnClickButton)
        {
            // Runs either from the driver button (isOnClickButton true, with labels and progress
            // from 25 to 100) or from the thread started by ButtonInstallPCBeam_Click (false, with
            // no UI calls in this method). Any failure returns without a message.
            try
            {
                // Update status for extraction phase
                if (isOnClickButton)
                {
                    SetLabel(labelCurrentProcess, "Extracting drivers...", 329, 332);
                }

                // Extract all driver files with folder structure
                string driversFolder = ExtractAllDriversWithArchitecture();
                // If extraction fails, the method ends silently; no driver is installed and the
                // labels stay as they were.
                if (string.IsNullOrEmpty(driversFolder))
                {
                    return;
                }

                // Extract helper installer
                string helperInstallerPath = ExtractHelperDriverInstaller(driversFolder);
                if (string.IsNullOrEmpty(helperInstallerPath))
                {
                    return;
                }

                // Get architecture
                string architecture = Environment.Is64BitOperatingSystem ? "x64" : "x86";

                // Update status for driver installation phase
                if (isOnClickButton)
                {
                    SetLabel(labelCurrentProcess, "Installing camera driver...", 295, 332);
                    
                    // Progress from 25% to 50%
                    for (int i = 25; i <= 50; i++)
                    {
                        UpdateProgressBar(i);
                        Thread.Sleep(20);
                    }
                }

                // Install CyUSB driver
                string cyusbInfPath = Path.Combine(driversFolder, architecture, "cyusb3.inf");
                // Order: the CyUSB camera driver for the OS architecture first, then the FTDI port
                // and bus .inf files from the shared FTDI folder. Each step runs even if an
                // earlier one failed.
                bool cyUsbSuccess = RunDriverInstaller(helperInstallerPath, cyusbInfPath);

                if (isOnClickButton)
                {
                    // Complete progress to 75%
                    for (int i = 50; i <= 75; i++)
                    {
                        UpdateProgressBar(i);
                        Thread.Sleep(20);
                    }
                }

                // Install FTDI drivers
                string ftdiPortInfPath = Path.Combine(driversFolder, "FTDI", "ftdiport.inf");
                // The FTDI .inf paths are not architecture-specific; both the amd64 and i386
                // binary folders exist next to them.
                bool ftdiPortSuccess = RunDriverInstaller(helperInstallerPath, ftdiPortInfPath);

                if (isOnClickButton)
                {
                    // Complete progress to 90%
                    for (int i = 75; i <= 90; i++)
                    {
                        UpdateProgressBar(i);
                        Thread.Sleep(20);
                    }
                }

                string ftdiBusInfPath = Path.Combine(driversFolder, "FTDI", "ftdibus.inf");
                bool ftdiBusSuccess = RunDriverInstaller(helperInstallerPath, ftdiBusInfPath);

                if (isOnClickButton)
                {
                    // Complete final progress to 100%
                    for (int i = 90; i <= 100; i++)
                    {
                        UpdateProgressBar(i);
                        Thread.Sleep(20);
                    }

                    // Update status based on results
                    bool allSuccess = cyUsbSuccess && ftdiPortSuccess && ftdiBusSuccess;
                    // Full success is shown only when all three helper runs returned true;
                    // otherwise a neutral completion text appears, not an error.
                    if (allSuccess)
                    {
                        SetLabel(labelCurrentProcess, "All drivers installed successfully!", 266, 332);
                    }
                    else
                    {
                        SetLabel(labelCurrentProcess, "Driver installation completed", 289, 332);
                    }
                }

                // Cleanup
                try
                {
                    // Waits two seconds before deleting the drivers folder along with the helper
                    // inside it; deletion errors are ignored and leave the files behind.
                    Thread.Sleep(2000);
                    if (Directory.Exists(driversFolder))
                    {
                        Directory.Delete(driversFolder, true);
                    }
                }
                catch (Exception)
                {
                    // Continue
                }
            }
            catch (Exception)
            {
                // Driver installation failed
            }
        }

        #endregion

        /// <summary>
        /// Returns a local flag fixed at false, so every caller in this file takes the
        /// default-branding branch; the alternate paths run only if this returns true.
        /// </summary>
        private bool IsRalvalinInstaller()
        {
            bool modifyInstaller = false;

            return modifyInstaller;
        }

        /// <summary>
        /// Builds a two-line caption from the version tail of a file name. With pcBeamage and
        /// startIndex 11, Substring gives " V1.08.10.exe"; it already contains "V", and dropping
        /// ".exe" leaves " V1.08.10". Because the name contains "PC", softwareVersion becomes
        /// "V1.08.10". startIndex must not exceed the name's length, or Substring throws.
        /// </summary>
        private void SetButtonName(Button button, string fileName, string buttonName, int startIndex)
        {
            string version = fileName.Substring(startIndex);
            version = version.Contains("V") ? version : "V" + version;
            version = version.Replace(".exe", "");

            if (fileName.Contains("PC"))
            {
                softwareVersion = version.Replace(" ", "");
            }

            button.Text = "    " + buttonName + "\n   " + version;
        }

        /// <summary>
        /// Applies the branding once, from the constructor. It picks the file name, search name,
        /// install path, date and log paths and process name, then creates the folders and empty
        /// files for that branding. The software button caption is built at the end for either
        /// branch.
        /// </summary>
        private void SetRalvalinInstaller(bool isRalvalin)
        {
            if (isRalvalin)
            {
                softwarePcBeamName = pcBeamPro;
                labelInstallerName.Text = "BeamPro Installer";
                shortNameSoftwareToSearch = "PC-BeamPro";
                // The install path contains a versioned folder built with the same Substring(1)
                // and ".exe" trimming as the labels, so a version change also changes the path
                // that is launched after installation.
                pathPcBeamage = Environment.GetFolderPath
                                (Environment.SpecialFolder.ProgramFilesX86) 
                                + @"\Ralvalin Optics\"
                                + softwarePcBeamName.Substring(pcBeamage.IndexOf("P")).Replace(".exe", "")
                                + @"\PC-BeamPro.exe";
                pathBeamInstallDate = Environment.GetFolderPath
                                       (Environment.SpecialFolder.LocalApplicationData)
                                       + @"\Ralvalin Optics\BeamProInstallationDate.csv";
                pathBeamLogFile = Environment.GetFolderPath
                                       (Environment.SpecialFolder.LocalApplicationData)
                                       + @"\Ralvalin Optics\InstallationLog.csv";
                softwareProcessName = "PC-BeamPro";
                pictureLogo.Image = Properties.Resources.logo_Ralvalin;
                SetRalvalinBackColors();
                SetRalvalinForeColors();
                SetEdmunToolTip();
                SetRalvalinFolders();
            }
            else
            {
                softwarePcBeamName = pcBeamage;
                labelInstallerName.Text = "Beamage Installer";
                shortNameSoftwareToSearch = "PC-Beamage";
                // Same versioned-folder layout for the default branding;
                // StartSoftwareAfterInstallation runs this exe from its own folder.
                pathPcBeamage = Environment.GetFolderPath
                                (Environment.SpecialFolder.ProgramFilesX86)
                                + @"\Taldelio-EO\"
                                + softwarePcBeamName.Substring(pcBeamage.IndexOf("P")).Replace(".exe", "")
                                + @"\PC-Beamage.exe";

                SetGEOFolders();
            }
            // startIndex 11 is where " V" begins in both file names: a backslash plus a
            // ten-character name. The search name doubles as the caption's first line.
            SetButtonName(buttonPCBeamage, softwarePcBeamName, shortNameSoftwareToSearch, 11);
        }

        /// <summary>
        /// Folders are created before the files because File.Create throws when its directory does
        /// not exist. Calling Close at once releases the handle, so later WriteAllLines calls can
        /// open the file.
        /// </summary>
        private void SetGEOFolders()
        {
            //Create the directory if it doesn't exist
            bool directoryExist = Directory.Exists(pathDirectory);
            bool localDirectoryExist = Directory.Exists(localPathDirectory);
            if (!directoryExist)
            {
                Directory.CreateDirectory(pathDirectory);
            }
            if (!localDirectoryExist)
            {
                Directory.CreateDirectory(localPathDirectory);
            }
            //Create the installation file if it doesn't exist
            if (!File.Exists(pathBeamInstallDate))
            {
                File.Create(pathBeamInstallDate).Close();
            }
            if(!File.Exists(pathBeamLogFile))
            {
                File.Create(pathBeamLogFile).Close();
            }
        }

        /// <summary>
        /// Alternate-branding counterpart of SetGEOFolders, creating the folders first and then the
        /// empty date and log files at the paths set by SetRalvalinInstaller.
        /// </summary>
        private void SetRalvalinFolders()
        {
            bool localDirectoryExist = Directory.Exists(localRalvalinPathDirectory);
            bool directoryExist = System.IO.Directory.Exists(pathRalvalinDirectory);
            if (!directoryExist)
            {
                Directory.CreateDirectory(pathRalvalinDirectory);
            }
            if (!localDirectoryExist)
            {
                Directory.CreateDirectory(localRalvalinPathDirectory);
            }
            //Create the installation file if it doesn't exist
            if (!File.Exists(pathBeamInstallDate))
            {
                File.Create(pathBeamInstallDate).Close();
            }
            if (!File.Exists(pathBeamLogFile))
            {
                File.Create(pathBeamLogFile).Close();
            }

        }

        private void SetEdmunToolTip()
        {
            // Replaces the designer's default-branding tooltip texts on every side button.
            toolTip.SetToolTip(buttonInstallAll, "Install the \"PC-BeamPro\" software.\n"
                                                 + "Install drivers for the BeamPro camera");
            toolTip.SetToolTip(buttonPCBeamage, "Install PC-BeamPro software");
            toolTip.SetToolTip(buttonCameraDriver, "Install drivers for the BeamPro camera");
            toolTip.SetToolTip(buttonCameraFirmware, "Install the last firmware version for the BeamPro Camera");
            toolTip.SetToolTip(buttonHelp, "BeamPro Installer Guide");
        }

        private void SetRalvalinForeColors()
        {
            // Fixed white text for the alternate branding; the hover handlers skip recoloring in
            // that branding, so these colors stay.
            buttonCameraDriver.ForeColor = Color.FromArgb(255, 255, 255);
            buttonInstallAll.ForeColor = Color.FromArgb(255, 255, 255);
            buttonPCBeamage.ForeColor = Color.FromArgb(255, 255, 255);
            buttonPCBeamage.ForeColor = Color.FromArgb(255, 255, 255);
            buttonCameraDriver.ForeColor = Color.FromArgb(255, 255, 255);
            buttonCameraFirmware.ForeColor = Color.FromArgb(255, 255, 255);
            buttonHelp.ForeColor = Color.FromArgb(255, 255, 255);
        }

        private void SetRalvalinBackColors()
        {
            // Header, its two window buttons and the side panel take the alternate branding's
            // colors, replacing the designer defaults.
            HeadPanel.BackColor = Color.FromArgb(255, 197, 41);
            btnClose.BackColor  = Color.FromArgb(255, 197, 41);
            btnMinimized.BackColor = Color.FromArgb(255, 197, 41);
            panelButtons.BackColor = Color.FromArgb(0, 0, 0);
            buttonInstallAll.BackColor = Color.FromArgb(0, 0, 0);
        }

        private void SetLabel(Label label, string infoLabel, int x, int y)
        {
            // The labels are AutoSize, so each caller passes a hand-picked position that visually
            // centers its text; a new text usually needs a new x.
            label.Location = new Point(x, y);
            label.Text = infoLabel;

            // Refresh repaints at once because callers keep the UI thread busy with sleeps and
            // blocking process waits, during which no normal paint message would be handled.
            Refresh();
        }

        /// <summary>
        /// Runs on its own thread, started right after msiexec. It makes a single pass over the
        /// current processes and asks each one whose name contains "msiexec" to close its main
        /// window, 15 ms apart. Processes that exit in the meantime throw
        /// InvalidOperationException, which is ignored.
        /// </summary>
        private void CheckUninstallError()
        {
            Process[] processList = Process.GetProcesses();

            foreach (var process in processList)
            {
                try
                {
                    if (process.ProcessName.Contains("msiexec"))
                    {
                        Thread.Sleep(15);
                        process.CloseMainWindow();
                    }
                }
                catch (InvalidOperationException)
                {
                    //The process has ended since the list was taken
                }
            }
        }

        /// <summary>
        /// Matches on window title, not process name, so only processes with a main window whose
        /// title contains the text count; the first match returns true.
        /// </summary>
        public bool IsProcessOpen(string name)
        {
            foreach (Process clsProcess in Process.GetProcesses())
            {
                if (clsProcess.MainWindowTitle.Contains(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Synchronized locks on this form instance, so this scan never overlaps UninstallSoftware
        /// or another scan, including one from the driver thread. The result is true if any
        /// DisplayName under the Uninstall key of HKLM, as this process's registry view sees it,
        /// contains softwareName.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private bool IsSoftwareInstalled(string softwareName)
        {
            bool softwareInstalled = false;
            // One struct value is reused for every match; List.Add stores a copy, and Contains
            // compares field values, so an identical entry is recorded only once.
            InformationSoftware information = new InformationSoftware();
            string uninstallRegistryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(uninstallRegistryKey))
            {
                foreach (string subkeyName in registry.GetSubKeyNames())
                {
                    using (RegistryKey subkey = registry.OpenSubKey(subkeyName))
                    {
                        if (subkey.GetValue("DisplayName") != null)
                        {
                            if (subkey.GetValue("DisplayName").ToString().Contains(softwareName))
                            {
                                softwareInstalled = true;

                                string uninstallCommand = (string)subkey.GetValue("UninstallString");

                                try
                                {
                                    information.Name = softwareName;
                                    // Id is the uninstall string from its first "{", so
                                    // "MsiExec.exe /X{GUID}" gives "{GUID}". Version is the
                                    // DisplayName after its first space with all spaces removed,
                                    // so "Name V1.08.10" gives "V1.08.10".
                                    information.Id = uninstallCommand.Substring(uninstallCommand.IndexOf("{"));
                                    information.Version = subkey.GetValue("DisplayName").ToString()
                                                                .Substring(subkey.GetValue("DisplayName").ToString().IndexOf(" ")).Replace(" ", "");

                                }
                                catch (Exception)
                                {
                                    // Substring throws when UninstallString is null or has no "{",
                                    // or when the DisplayName has no space. Fields still null are
                                    // then given placeholders, so the entry is recorded anyway.
                                    if (information.Name == null)
                                    {
                                        information.Name = softwareName;
                                    }
                                    if (information.Id == null)
                                    {
                                        information.Id = "NO ID";
                                    }
                                    if (information.Version == null)
                                    {
                                        information.Version = "NO VERSION";
                                    }
                                }

                                if (!infoSoftwareList.Contains(information))
                                {
                                    infoSoftwareList.Add(information);
                                }
                            }
                        }
                    }
                }
            }
            return softwareInstalled;
        }

        /// <summary>
        /// Sets the value and the "n%" text, stores the value in lastValueProgBar for later fill
        /// loops, and repaints immediately for the same reason as SetLabel.
        /// </summary>
        private void UpdateProgressBar(int value)
        {
            circularProgressBar.Value = value;
            circularProgressBar.Update();
            circularProgressBar.Text = $@"{circularProgressBar.Value}%";
            lastValueProgBar = value;
            
            Refresh();
        }

        /// <summary>
        /// Counts as online when a read stream to a public endpoint opens; the stream is closed
        /// unread. Any exception, whether from DNS, a timeout or an HTTP error, means offline.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    using (client.OpenRead("http://google.com/generate_204"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Final step after a successful install. It makes sure the x86 runtime is present,
        /// downloading and running its installer if online, then fills the progress to 100 and
        /// shows the completion labels. Last, it launches the installed executable when a CyUSB
        /// device is present.
        /// </summary>
        private void StartSoftwareAfterInstallation() 
        {
            string redistributableURL = @"https://www.taldelio-eo.example/dwl/software/Beamage_Installer/Redistributable/VC_redist.x86.exe";
            string redistributableInstallerPath =  Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "VC_redist.x86.exe");

            string modelSoftware   = "BEAMAGE, in the User Manual (Appendix D - download link),";
            string textMessageCase = @"This installation needs the Microsoft Visual C++ Redistributable for (x86) installed on the PC. Please install it before continuing." +
                                  "\nThe installation file can be found on the USB drive included with your {0} or by connecting" +
                                  @" your PC to the Internet and try again.";

            // The message is formatted with the default model text first and reformatted only for
            // the alternate branding.
            string textMessage = string.Format(textMessageCase, modelSoftware);

            if (!IsSoftwareInstalled(redisVS_2015_2022_x86))
            {
                if (!CheckForInternetConnection())
                {
                    if (IsRalvalinInstaller())
                    {
                        modelSoftware = "BEAMPRO";

                        textMessage = string.Format(textMessageCase, modelSoftware);
                    }


                    MessageBox.Show(textMessage, "Installation error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The runtime installer is saved to the Desktop, started with the default
                    // shell and waited on, then deleted. If the download fails, nothing is shown
                    // and the flow continues.
                    if (DownloadFile(redistributableURL, redistributableInstallerPath))
                    {
                        using (Process processVisualStudioInstaller = Process.Start(redistributableInstallerPath)) 
                        {
                            processVisualStudioInstaller.WaitForExit();
                        }

                        File.Delete(redistributableInstallerPath);

                    }
                }
            }

            // Resumes from where the earlier steps left the bar, usually 50.
            for (int i = lastValueProgBar; i <= 100; i++)
            {
                UpdateProgressBar(i);
                Thread.Sleep(30);
            }

            SetLabel(labelSoftwareName, "Done!", 372, 55);
            SetLabel(labelCurrentProcess, (softwarePcBeamName.Substring(pcBeamage.IndexOf("P")).Replace(".exe", "")) + " has been installed!", 221, 332);

            // A failed launch is ignored; the installation is still reported as complete.
            if (usbDevices.Count > 0)
            {
                try
                {
                    string directoryPath = Path.GetDirectoryName(pathPcBeamage);

                    // The working directory is set to the executable's own folder, and
                    // UseShellExecute starts it the way Explorer would.
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = pathPcBeamage,
                        WorkingDirectory = directoryPath,
                        UseShellExecute = true
                    };

                    Process.Start(startInfo);

                }
                catch (Exception)
                {
                    // Continue without launching the software
                }
            }
        }

        /// <summary>
        /// Each hover and leave pair swaps between white and the designer's accent color (2, 174,
        /// 237), but only in the default branding; in the alternate branding SetRalvalinForeColors
        /// has set fixed white text.
        /// </summary>
        private void ButtonInstallAll_MouseHover(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonInstallAll.ForeColor = Color.White; 
            }
        }

        private void ButtonInstallAll_MouseLeave(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonInstallAll.ForeColor = Color.FromArgb(2, 174, 237);
            }
        }

        private void ButtonPCBeamage_MouseHover(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonPCBeamage.ForeColor = Color.White;
            }
        }

        private void ButtonPCBeamage_MouseLeave(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonPCBeamage.ForeColor = Color.FromArgb(2, 174, 237);
            }
        }

        private void ButtonCameraDriver_MouseHover(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonCameraDriver.ForeColor = Color.White;
            }
        }
        private void ButtonCameraDriver_MouseLeave(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonCameraDriver.ForeColor = Color.FromArgb(2, 174, 237);
            }
        }

        private void ButtonCameraFirmware_MouseHover(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonCameraFirmware.ForeColor = Color.White;
            }
        }

        private void ButtonCameraFirmware_MouseLeave(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonCameraFirmware.ForeColor = Color.FromArgb(2, 174, 237);
            }
        }

        private void ButtonHelp_MouseHover(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonHelp.ForeColor = Color.White;
            }
        }

        private void ButtonHelp_MouseLeave(object sender, EventArgs e)
        {
            if (!IsRalvalinInstaller())
            {
                buttonHelp.ForeColor = Color.FromArgb(2, 174, 237);
            }
        }

        /// <summary>
        /// Replaces the date file's content with infoFile. When the file exists, write errors are
        /// swallowed; when it is missing, it is created and then written, and errors there
        /// propagate to the caller.
        /// </summary>
        private void CreateOrEditInstallationFile()
        {
            if (File.Exists(pathBeamInstallDate))
            {
                try
                {
                    File.WriteAllLines(pathBeamInstallDate, infoFile);
                }
                catch (Exception)
                {
                    
                }
            }
            else
            {
                File.Create(pathBeamInstallDate).Close();
                File.WriteAllLines(pathBeamInstallDate, infoFile);
            } 
        }

        /// <summary>
        /// Interactive fallback: extract, run the installer with its own UI and wait, then require
        /// both a registry match and an exact version match. Success finishes through
        /// StartSoftwareAfterInstallation; failure shows a support message and resets the progress.
        /// The date file is written in both cases, and the extracted installer is deleted
        /// afterwards, with errors ignored.
        /// </summary>
        private void ManualInstallationSoftware()
        {
            // Extract installer from embedded resources
            string softwareInstallerPath = ExtractPCBeamageInstaller();
            
            if (string.IsNullOrEmpty(softwareInstallerPath))
            {
                MessageBox.Show("Failed to extract installer. Please contact support.", 
                    "Installation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // Run the installer (no quiet mode for interactive installation)
            using (Process process = Process.Start(softwareInstallerPath))
            {
                process.WaitForExit();
            }

            // IsVersionUpdate checks every entry recorded this session, so a matching version
            // found by any earlier scan also counts.
            if (IsSoftwareInstalled(shortNameSoftwareToSearch) && IsVersionUpdate())
            {
                StartSoftwareAfterInstallation();
                CreateOrEditInstallationFile();
            }
            else
            {
                string textMessageCase = "We cannot install the new version of {0}. "
                            + @"Please contact customer support at service@taldelio-eo.example.";

                string textMessage = string.Format(textMessageCase, softwareProcessName);

                MessageBox.Show(textMessage, "Installation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateProgressBar(0);
                SetLabel(labelCurrentProcess, "Process aborted!", 334, 332);
                CreateOrEditInstallationFile();
            }

            // Cleanup - delete the extracted installer
            try
            {
                if (File.Exists(softwareInstallerPath))
                {
                    File.Delete(softwareInstallerPath);
                }
            }
            catch
            {
                // Silent cleanup
            }
        }

        /// <summary>
        /// Runtime check, then drivers. With isOnClickButton true it drives the labels and
        /// progress. If the runtime is missing and the PC is offline, it shows a message and
        /// returns without installing drivers; if online, it downloads and runs the runtime, and a
        /// failed download does not stop the driver install.
        /// </summary>
        private void ProcessDriverCameraInstall(bool isOnClickButton)
        {
            if (isOnClickButton)
            {
                UpdateProgressBar(0);

                SetLabel(labelSoftwareName, "Camera Drivers", 342, 55);
                SetLabel(labelCurrentProcess, "Installing Drivers...", 329, 332);

                for (int i = 0; i <= 25; i++)
                {
                    UpdateProgressBar(i);
                    Thread.Sleep(30);
                }
            }
            
            string architecture = Environment.Is64BitOperatingSystem ? "x64" : "x86" ;
            // Picks the x64 or x86 runtime installer to match the OS bitness, and saves it to the
            // Desktop under the matching file name.
            string redistributableURL = String.Format(@"https://www.taldelio-eo.example/dwl/software/Beamage_Installer/Redistributable/VC_redist.{0}.exe", architecture);
            string redistributableInstallerPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), String.Format("VC_redist.{0}.exe", architecture));
            
            string modelSoftware = "BEAMAGE, in the User Manual (Appendix D - download link),";
            string textMessageCase = @"This installation needs the Microsoft Visual C++ Redistributable for ({0}) installed on the PC. Please install it before continuing." +
                                  "\nThe installation file can be found on the USB drive included with your {1} or by connecting" +
                                  @" your PC to the Internet and try again.";
            
            string textMessage = String.Format(textMessageCase, architecture, modelSoftware);
            
            // The registry check also uses the OS bitness, so the runtime looked for matches the
            // one that would be downloaded.
            bool isVS_2015_2022_missing = Environment.Is64BitOperatingSystem ? 
                !IsSoftwareInstalled(redisVS_2015_2022) : 
                !IsSoftwareInstalled(redisVS_2015_2022_x86);

            if (isVS_2015_2022_missing)
            {
                if (!CheckForInternetConnection())
                {
                    if (IsRalvalinInstaller())
                    {
                        modelSoftware = "BEAMPRO";
                        textMessage = String.Format(textMessageCase, architecture, modelSoftware);
                    }

                    MessageBox.Show(textMessage, "Installation error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Only the interactive path clears its labels; the background call leaves the
                    // UI to the software-install flow.
                    if (isOnClickButton)
                    {
                        SetLabel(labelSoftwareName, "", 342, 55);
                        SetLabel(labelCurrentProcess, "", 329, 332);
                        UpdateProgressBar(0);
                    }

                    return;
                }
                else
                {
                    if (DownloadFile(redistributableURL, redistributableInstallerPath))
                    {
                        using (Process processVisualStudioInstaller = Process.Start(redistributableInstallerPath))
                        {
                            processVisualStudioInstaller.WaitForExit();
                        }

                        File.Delete(redistributableInstallerPath);
                    }
                }
            }

            // Install drivers from embedded resources
            try
            {
                // Exceptions are already caught inside the call. This catch also keeps an
                // exception on the worker thread from ending the process, since an unhandled
                // exception on any thread terminates a .NET process.
                InstallDriversFromEmbeddedResources(isOnClickButton);
            }
            catch (Exception)
            {
                // Driver installation failed
            }
        }

        /// <summary>
        /// Synchronous download that returns true only after the whole file is written; errors go
        /// to the console and yield false.
        /// </summary>
        private bool DownloadFile(string url, string destinationPath)
        {
            bool downloadSuccessful = false;

            using (var client = new WebClient())
            {
                try
                {
                    client.DownloadFile(url, destinationPath);
                    downloadSuccessful = true;
                    Console.WriteLine("File downloaded successfully.");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error downloading file: " + ex.Message);
                    downloadSuccessful = false;
                }
            }

            return downloadSuccessful;
        }

        /// <summary>
        /// True when any recorded entry's parsed version equals softwareVersion exactly, for
        /// example "V1.08.10" against "V1.08.10"; an empty list gives false.
        /// </summary>
        private bool IsVersionUpdate() 
        {
            if (infoSoftwareList.Count > 0)
            {
                foreach (var software in infoSoftwareList)
                {
                    if (software.Version == softwareVersion)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The form has no border (FormBorderStyle None), so these header buttons replace the
        /// system close and minimize buttons.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonMinimized_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Runs the full software flow, which also starts the driver thread, then rewrites the
        /// labels if the software is present. This handler does not wait for that thread to finish.
        /// </summary>
        private void ButtonInstallAll_Click(object sender, EventArgs e)
        {
            ButtonInstallPCBeam_Click(sender, e);

            if (IsSoftwareInstalled(shortNameSoftwareToSearch))
            {
                SetLabel(labelSoftwareName, "Done!", 372, 55);
                SetLabel(labelCurrentProcess, (softwarePcBeamName.Substring(pcBeamage.IndexOf("P")).Replace(".exe", "")) + " and Camera Drivers\nhave been installed!", 221, 335);
            }
        }

        /// <summary>
        /// Resets the progress, then starts the runtime and driver work on a separate thread with
        /// isOnClickButton false while this UI thread handles the software. If the software is
        /// already installed, it uninstalls, fills the bar to 50, and quietly installs only if the
        /// removal worked, otherwise it goes straight to the interactive installer. If not
        /// installed, it fills to 50 and installs quietly. A failed quiet install falls back to
        /// ManualInstallationSoftware.
        /// </summary>
        private void ButtonInstallPCBeam_Click(object sender, EventArgs e)
        {
            lastValueProgBar = 0;

            UpdateProgressBar(0);

            // A new Thread is a foreground thread by default, so after the window closes the
            // process stays alive until the driver work finishes.
            Thread threadDriverCameraInstall = new Thread(() =>
            {
                ProcessDriverCameraInstall(false);
            });
            threadDriverCameraInstall.Start();

            SetLabel(labelSoftwareName, softwarePcBeamName.Substring(pcBeamage.IndexOf("P")).Replace(".exe", ""), 316, 55);
            SetLabel(labelCurrentProcess, "Please wait...", 349, 332);
            
            // Extract installer from embedded resources directly to LocalApplicationData
            string softwareInstallerPath = ExtractPCBeamageInstaller();
            
            if (string.IsNullOrEmpty(softwareInstallerPath))
            {
                MessageBox.Show("Failed to extract installer. Please contact support.", 
                    "Installation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateProgressBar(0);
                return;
            }
            
            if (IsSoftwareInstalled(shortNameSoftwareToSearch))
            {
                SetLabel(labelCurrentProcess, "Please wait...", 349, 332);
                SetLabel(labelCurrentProcess, "Uninstalling the previous version", 266, 332);

                // UninstallSoftware moves the bar to roughly 9–40, depending on the registry size,
                // and stores the value in lastValueProgBar; the loop below continues from there to
                // 50.
                UninstallSoftware(shortNameSoftwareToSearch);
                
                // Complete the remaining progress from uninstall
                for (int i = lastValueProgBar; i <= 50; i++)
                {
                    UpdateProgressBar(i);
                    Thread.Sleep(30);
                }

                // A rescan confirms the removal before the quiet install; if an entry with the
                // name remains, only the interactive installer is tried.
                if (!IsSoftwareInstalled(shortNameSoftwareToSearch))
                {
                    SetLabel(labelCurrentProcess, "Installing " + (softwarePcBeamName.Substring(pcBeamage.IndexOf("P")).Replace(".exe", "")), 266, 332);

                    // Disposes the exited process. It is null when the file is missing or failed
                    // to start, and the registry check below then decides on the fallback.
                    Process process = StartQuietInstallFromEmbedded(softwareInstallerPath);
                    process?.Dispose();

                    if (IsSoftwareInstalled(shortNameSoftwareToSearch))
                    {
                        StartSoftwareAfterInstallation();
                        CreateOrEditInstallationFile();
                    }
                    else
                    {
                        // Fallback to manual installation
                        ManualInstallationSoftware();
                    }
                }
                else
                {
                    ManualInstallationSoftware();
                }
            }
            else
            {
                SetLabel(labelCurrentProcess, "Installing " + (softwarePcBeamName.Substring(pcBeamage.IndexOf("P")).Replace(".exe", "")), 266, 332);
                // Complete the remaining progress
                for (int i = lastValueProgBar; i <= 50; i++)
                {
                    UpdateProgressBar(i);
                    Thread.Sleep(30);
                }

                // Start the installation from extracted file using quiet mode
                Process process = StartQuietInstallFromEmbedded(softwareInstallerPath);
                process?.Dispose();

                if (IsSoftwareInstalled(shortNameSoftwareToSearch))
                {
                    StartSoftwareAfterInstallation();
                    CreateOrEditInstallationFile();
                }
                else
                {
                    // Fallback to manual installation
                    ManualInstallationSoftware();
                }
            }
            
            // Cleanup - delete the extracted installer folder
            try
            {
                // The installer file is deleted, and the Installers folder is removed only when it
                // holds no files or subfolders; errors are ignored. ManualInstallationSoftware
                // extracts its own copy to the same path and deletes it itself.
                if (File.Exists(softwareInstallerPath))
                {
                    File.Delete(softwareInstallerPath);
                }
                
                // Remove the Installers folder if empty
                string installerFolder = Path.GetDirectoryName(softwareInstallerPath);
                if (Directory.Exists(installerFolder) && 
                    Directory.GetFiles(installerFolder).Length == 0 && 
                    Directory.GetDirectories(installerFolder).Length == 0)
                {
                    Directory.Delete(installerFolder);
                }
            }
            catch (Exception)
            {
                // Silent cleanup
            }
        }

        private void ButtonInstallCameraDriver_Click(object sender, EventArgs e)
        {
            // Interactive driver install, with labels and progress driven by
            // ProcessDriverCameraInstall.
            ProcessDriverCameraInstall(true);
        }

        /// <summary>
        /// Extracts the updater and animates 0 to 100 (about 3 s) before the updater even starts.
        /// It then runs the updater and blocks until it exits; the file is deleted in finally, and
        /// so is its folder if no files remain.
        /// </summary>
        private void ButtonInstallCameraFirmware_Click(object sender, EventArgs e)
        {
            string firmwareName = "Camera Firmware V1.70";

            SetLabel(labelSoftwareName, firmwareName, 308, 55);
            SetLabel(labelCurrentProcess, "Extracting Camera Firmware...", 260, 332);

            // Extract firmware from embedded resources
            string firmwarePath = ExtractFirmwareUpdater();
            
            if (string.IsNullOrEmpty(firmwarePath))
            {
                MessageBox.Show("Failed to extract firmware updater. Please contact support.", 
                    "Extraction Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetLabel(labelSoftwareName, "Error!", 372, 55);
                SetLabel(labelCurrentProcess, "Failed to extract firmware", 260, 332);
                return;
            }

            // Progress bar animation
            for (int i = 0; i <= 100; i++)
            {
                UpdateProgressBar(i);
                Thread.Sleep(30);
            }

            SetLabel(labelSoftwareName, "Done!", 372, 55);
            SetLabel(labelCurrentProcess, firmwareName, 308, 332);

            // Run the firmware updater
            try
            {
                using (Process process = Process.Start(firmwarePath))
                {
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to start firmware updater:\n{ex.Message}", 
                    "Launch Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleanup
                try
                {
                    if (File.Exists(firmwarePath))
                    {
                        File.Delete(firmwarePath);
                    }
                    
                    // Remove the Firmware folder if empty
                    string firmwareFolder = Path.GetDirectoryName(firmwarePath);
                    // Only files are checked here; a non-recursive Directory.Delete throws if
                    // subfolders exist, and the catch below absorbs that.
                    if (Directory.Exists(firmwareFolder) && 
                        Directory.GetFiles(firmwareFolder).Length == 0)
                    {
                        Directory.Delete(firmwareFolder);
                    }
                }
                catch
                {
                    // Silent cleanup
                }
            }
        }

        /// <summary>
        /// The guide is extracted to the Program Files (x86) install folder and opened through its
        /// file association. The file is kept and is overwritten on the next click.
        /// </summary>
        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            // Extract installer guide PDF from embedded resources
            string pdfPath = ExtractInstallerGuidePDF();
            
            if (string.IsNullOrEmpty(pdfPath))
            {
                MessageBox.Show("Failed to extract installer guide. Please contact support.", 
                    "Help Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Open the PDF file
            try
            {
                // UseShellExecute is true so Windows opens the PDF in the default viewer; without
                // the shell, Process.Start cannot open a document that is not an executable.
                ProcessStartInfo pdfStartInfo = new ProcessStartInfo()
                {
                    FileName = pdfPath,
                    UseShellExecute = true
                };
                Process.Start(pdfStartInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to open installer guide:\n{ex.Message}", 
                    "Help Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rewrites the log with three lines per recorded entry: "Software: name", "Version:
        /// V1.08.10" and "ID: {GUID}". infoLog is cleared first so repeated calls do not duplicate
        /// lines, and an empty list writes an empty file.
        /// </summary>
        private void CreateOrEditLogFile()
        {
            infoLog.Clear();

            if (File.Exists(pathBeamLogFile))
            {
                try
                {
                    if (infoSoftwareList.Count > 0)
                    {
                        foreach (var software in infoSoftwareList)
                        {
                            infoLog.Add(String.Format("Software: {0}", software.Name));
                            infoLog.Add(String.Format("Version: {0}", software.Version));
                            infoLog.Add(String.Format("ID: {0}", software.Id));
                        }
                    }

                    File.WriteAllLines(pathBeamLogFile, infoLog);
                }
                catch (Exception)
                {

                }
            }
            else
            {
                File.Create(pathBeamLogFile).Close();
                try
                {
                    if (infoSoftwareList.Count > 0)
                    {
                        foreach (var software in infoSoftwareList)
                        {
                            infoLog.Add(String.Format("Software: {0}", software.Name));
                            infoLog.Add(String.Format("Version: {0}", software.Version));
                            infoLog.Add(String.Format("ID: {0}", software.Id));
                        }
                    }

                    File.WriteAllLines(pathBeamLogFile, infoLog);
                }
                catch (Exception)
                {

                }
            }

        }

        /// <summary>
        /// Silently uninstalls an MSI product by its code: /x removes it and /Qn suppresses all UI.
        /// Quotes inside the id are stripped and added back around it, and a null id becomes empty.
        /// The watcher thread starts after msiexec, and the call blocks until msiexec exits.
        /// </summary>
        private void UninstallSoftwareByID(string id)
        {
            Thread threadCheck = new Thread(CheckUninstallError);
            Process process = new Process();

            process.StartInfo.FileName = "MsiExec.exe";
            process.StartInfo.Arguments = " /x \"" + (id ?? "").Replace("\"", "") + "\" /Qn";
            process.EnableRaisingEvents = true;
            process.Start();
            threadCheck.Start();
            process.WaitForExit();
        }

        /// <summary>
        /// Console diagnostic listing the names of all running processes.
        /// </summary>
        private void ShowActiveProcess()
        {
            Process[] processList = Process.GetProcesses();

            foreach (var process in processList)
            {
                Console.WriteLine(process.ProcessName);
            }
        }

        /// <summary>
        /// Console diagnostic listing every DisplayName under the Uninstall key; keys without one
        /// print an empty line.
        /// </summary>
        private void ShowInstalledSoftware()
        {
            string uninstallRegistryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(uninstallRegistryKey))
            {
                foreach (string subkeyName in registry.GetSubKeyNames())
                {
                    using (RegistryKey subkey = registry.OpenSubKey(subkeyName))
                    {
                        Console.WriteLine(subkey.GetValue("DisplayName"));
                    }
                }
            }
        }

        private void ShowMainTitle()
        {
            Process[] processList = Process.GetProcesses();

            foreach (var process in processList)
            {

            }
        }

        /// <summary>
        /// Launches a relative installer and then waits, first for a window whose title contains
        /// processName, then for it to disappear. If no such window ever appears,
        /// WaitForProcessStart does not return.
        /// </summary>
        private void StartInstallationProcess(string installerName, string processName)
        {
            StartInstaller(installerName);
            WaitForProcessStart(processName);
            WaitForProcessEnd(processName);
        }

        private void WaitForProcessStart(string process)
        {
            // Polls every 250 ms.
            while (!IsProcessOpen(process))
            {
                Thread.Sleep(250);
            }
        }

        private void WaitForProcessEnd(string process)
        {
            bool processOpen = true;
            // Checks repeatedly and returns as soon as no window title contains the name.
            while (processOpen)
            {
                if (!IsProcessOpen(process))
                {
                    processOpen = false;
                }
            }
        }

        private void StartInstaller(string fileName)
        {
            try
            {
                // fileName must start with a backslash, like the installer name fields, because it
                // is joined to the directory without a separator; a failed start shows a generic
                // error box.
                Process.Start(Path.GetDirectoryName(applicationPath) + fileName);
            }
            catch (Exception)
            {
                MessageBox.Show("The process start is invalid", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Synchronized shares the form lock with IsSoftwareInstalled. It walks every Uninstall
        /// subkey and advances the bar on each one, and runs the uninstall string of each entry
        /// whose DisplayName contains softwareName.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void UninstallSoftware(string softwareName)
        {
            string uninstallRegistryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            SetLabel(labelCurrentProcess, "Please wait...", 349, 332);

            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(uninstallRegistryKey))
            {
                // n starts at 25 and grows by one per subkey, and the bar shows round(n / total ×
                // 30) + 1. With 100 subkeys the first step is 26/100 × 30 = 7.8, giving 8 + 1 = 9.
                // The last is 125/100 × 30 = 37.5, which Convert.ToInt32 rounds half to even as
                // 38, giving 39.
                int numberOfRegister = 25;
                int subkeyLength = registry.GetSubKeyNames().Length;

                foreach (string subkeyName in registry.GetSubKeyNames())
                {
                    using (RegistryKey subkey = registry.OpenSubKey(subkeyName))
                    {
                        numberOfRegister++;

                        UpdateProgressBar(Convert.ToInt32((numberOfRegister / (Convert.ToDouble(subkeyLength))) * 30) + 1);
    
                        if (subkey.GetValue("DisplayName") != null)
                        {
                            if (subkey.GetValue("DisplayName").ToString().Contains(softwareName))
                            {
                                // Every matching entry is passed on, so several installed versions
                                // are removed one after another.
                                UninstallProcess((String)subkey.GetValue("UninstallString"));                        
                            }
                        }
                    }

                }

                // The final bar position is stored so the caller's fill loop continues from it
                // instead of restarting.
                lastValueProgBar = Convert.ToInt32((numberOfRegister / (Convert.ToDouble(subkeyLength))) * 30) + 1;
            }
        }

        /// <summary>
        /// Handles only MSI uninstall strings and ignores all others. The product code is the text
        /// from the first "{", so "MsiExec.exe /I{GUID}" becomes the arguments /x "{GUID}" /Qn, a
        /// silent removal. Without a "{", Substring(-1) throws.
        /// </summary>
        private void UninstallProcess(string uninstallCommand)
        {
            Thread threadCheck = new Thread(CheckUninstallError);

            if (uninstallCommand.Contains(@"MsiExec.exe /"))
            {
                Process process = new Process();

                string uninstallReformatted = uninstallCommand.Substring(uninstallCommand.IndexOf("{"));
                
                process.StartInfo.FileName = "MsiExec.exe";
                process.StartInfo.Arguments = " /x \"" + uninstallReformatted.Replace("\"", "") + "\" /Qn";
                process.EnableRaisingEvents = true;
                process.Start();
                // The watcher starts after msiexec, so the process list it scans already contains
                // msiexec.
                threadCheck.Start();

                SetLabel(labelCurrentProcess, "Uninstalling the previous version", 266, 332);

                // Blocks until the uninstall ends, so the registry rescan in the caller sees the
                // result.
                process.WaitForExit();
                process.Dispose();
            }
        }

        /// <summary>
        /// Value type, so List.Contains compares all three fields when IsSoftwareInstalled checks
        /// for duplicates.
        /// </summary>
        private struct InformationSoftware
        {
            public string Name { get; set; }
            public string Id { get; set; }
            public string Version { get; set; }
        }
    }
}
