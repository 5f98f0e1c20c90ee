// Stand-in for the PC-Beamage V1.08.10 installer (the maker's own, which can't be had).
// Run with /quiet or without, it records the product the way Windows Installer does:
// HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{product code}.
using System;
using Microsoft.Win32;

namespace PCBeamageSetup
{
    static class Program
    {
        private const string ProductCode = "{3F2B6C1E-8A4D-4E7B-9C5A-1D0E7F6A2B84}";

        static void Main(string[] args)
        {
            using (RegistryKey product = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + ProductCode))
            {
                product.SetValue("DisplayName", "PC-Beamage V1.08.10");
                product.SetValue("UninstallString", "MsiExec.exe /X" + ProductCode);
            }
            Console.WriteLine("PC-Beamage V1.08.10 installed");
        }
    }
}
