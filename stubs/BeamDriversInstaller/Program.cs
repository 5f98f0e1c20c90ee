// Stand-in for the driver install helper (BeamDriversInstaller_x64.exe and _x86.exe). Installing a driver is
// the system's device work, which is not done here: it only reads the INF that it is given.
// BeamDriversInstaller <1|2> "<inf path>" (1: x86, 2: x64) exits 0 when the INF has a [Version] section, else 2.
using System;
using System.IO;
using System.Linq;

namespace BeamDriversInstaller
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "1" && args[0] != "2"))
            {
                Console.WriteLine("usage: BeamDriversInstaller <1|2> \"<inf path>\"");
                return 2;
            }
            if (!File.Exists(args[1]))
            {
                Console.WriteLine("cannot read " + args[1]);
                return 2;
            }
            if (!File.ReadLines(args[1]).Any(line => line.Trim().Equals("[Version]", StringComparison.OrdinalIgnoreCase)))
            {
                Console.WriteLine(args[1] + " has no [Version] section");
                return 2;
            }

            Console.WriteLine((args[0] == "2" ? "x64" : "x86") + " driver " + args[1] + " installed");
            return 0;
        }
    }
}
