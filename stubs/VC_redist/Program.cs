// Stand-in for the Microsoft Visual C++ 2015-2022 Redistributable installers, which can't be downloaded here.
// VC_redist.exe <x86|x64> registers "Microsoft Visual C++ 2015-2022 Redistributable (<x86|x64>)" under
// HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall, where the installer looks for it.
using System;
using Microsoft.Win32;

namespace VCRedist
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1 || (args[0] != "x86" && args[0] != "x64"))
            {
                Console.WriteLine("usage: VC_redist.exe <x86|x64>");
                return 1;
            }

            using (RegistryKey product = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\VC_redist." + args[0]))
            {
                product.SetValue("DisplayName", "Microsoft Visual C++ 2015-2022 Redistributable (" + args[0] + ")");
            }
            return 0;
        }
    }
}
