// Stand-in for the Beamage camera firmware updater V1.70: writing the camera's firmware is the device's own work.
using System;

namespace BeamageUpdater
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("Beamage firmware updater V1.70 stand-in: no camera is updated here.");
        }
    }
}
