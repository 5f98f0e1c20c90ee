// Stand-in for Windows Installer's MsiExec.exe, which is not here.
// Only the uninstall that the installer runs: MsiExec.exe /x "{product code}" /Qn removes the product's
// key under HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall.
using System;
using Microsoft.Win32;

namespace MsiExec
{
    static class Program
    {
        static int Main(string[] args)
        {
            int uninstall = Array.FindIndex(args, arg => arg.Equals("/x", StringComparison.OrdinalIgnoreCase));
            if (uninstall < 0 || uninstall + 1 >= args.Length)
            {
                Console.WriteLine("usage: MsiExec.exe /x {product code} [/Qn]");
                return 1639;
            }

            using (RegistryKey products = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
            {
                products.DeleteSubKeyTree(args[uninstall + 1], false);
            }
            return 0;
        }
    }
}
