// Stand-in for the GibbonGaze hardware, which these machines lack. Attached is what Initialize()
// finds (null: none). A caller sets what the device would report.
using System;

namespace Briteza.GibbonGazeAccessories
{
    public class GibbonGazeDevice
    {
        public static GibbonGazeDevice Attached = new GibbonGazeDevice();

        public bool[] ButtonsEnabled = new bool[4];
        public bool[] TriggersEnabled = new bool[3];
        public float[] LedIntensities = new float[4];
        public bool EyeTrackerPowered;
        public bool SecondaryDisplayPowered;
        public float CpuTemperature;
        public short[] BatteryInfo = new short[18];
        public Version DriverVersion;
        public Version FirmwareVersion;
        public string BiosRevision;
    }
}
