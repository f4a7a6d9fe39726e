/*
 * Wraps the device object that Initialize captures from GibbonGazeDevice.Attached. Each enum-keyed
 * getter and setter reads or writes the matching device array slot or field. Every member except
 * Initialize and Uninitialize goes through Device, so calls made before Initialize or after
 * Uninitialize throw NotInitializedExcepetion. AnimateLedIntensity blocks the calling thread while
 * it steps the LED value.
 */
using System.Threading;

namespace Briteza.GibbonGazeAccessories
{
    public class GibbonGaze : IGibbonGaze
    {
        /// <summary>
        /// Null until Initialize runs, again after Uninitialize, and also when nothing is attached.
        /// </summary>
        private GibbonGazeDevice device;

        private GibbonGazeDevice Device => device ?? throw new NotInitializedExcepetion();

        /// <summary>
        /// Stores the reference, so replacing Attached later has no effect until Initialize runs
        /// again. Returns false when Attached is null.
        /// </summary>
        public bool Initialize() => (device = GibbonGazeDevice.Attached) != null;

        public void Uninitialize() => device = null;

        /// <summary>
        /// The enum value is the array index, so a value past the array length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool IsButtonEnabled(GibbonGazeButton button) => Device.ButtonsEnabled[(int)button];
        public void SetButtonEnabled(GibbonGazeButton button, bool enabled) => Device.ButtonsEnabled[(int)button] = enabled;

        public bool IsTriggerEnabled(GibbonGazeTrigger trigger) => Device.TriggersEnabled[(int)trigger];
        public void SetTriggerEnabled(GibbonGazeTrigger trigger, bool enabled) => Device.TriggersEnabled[(int)trigger] = enabled;

        public float GetLedIntensity(GibbonGazeLed led) => Device.LedIntensities[(int)led];
        public void SetLedIntensity(GibbonGazeLed led, float intensity) => Device.LedIntensities[(int)led] = intensity;

        public void AnimateLedIntensity(GibbonGazeLed led, float fromIntensity, float toIntensity, int durationMs)
        {
            // Integer division: 200 ms gives 20 steps of 10 ms. Any duration under 10 ms, or a
            // negative one, gives no loop passes.
            int steps = durationMs / 10;
            for (int i = 0; i < steps; i++)
            {
                // Going from 0 to 1 in 20 steps, i = 5 sets 0.25. Because i stops at 19, the loop
                // ends at 0.95.
                SetLedIntensity(led, fromIntensity + (toIntensity - fromIntensity) * i / steps);
                Thread.Sleep(10);
            }
            // Sets the exact target even when the loop ran zero times.
            SetLedIntensity(led, toIntensity);
        }

        public bool IsEyeTrackerPowered() => Device.EyeTrackerPowered;
        public void SetEyeTrackerPowered(bool powered) => Device.EyeTrackerPowered = powered;

        public bool IsSecondaryDisplayPowered() => Device.SecondaryDisplayPowered;
        public void SetSecondaryDisplayPowered(bool powered) => Device.SecondaryDisplayPowered = powered;

        /// <summary>
        /// Any unit other than the two named falls back to the stored Celsius value. 40 gives 104
        /// °F or 313.15 K.
        /// </summary>
        public float GetCpuTemperature(GibbonGazeTemperatureUnit unit) => unit switch
        {
            GibbonGazeTemperatureUnit.Fahrenheit => Device.CpuTemperature * 9 / 5 + 32,
            GibbonGazeTemperatureUnit.Kelvin => Device.CpuTemperature + 273.15f,
            _ => Device.CpuTemperature
        };

        public short GetBatteryInfo(GibbonGazeBatteryInfo info) => Device.BatteryInfo[(int)info];

        /// <summary>
        /// The library version comes from this assembly, not from the device.
        /// </summary>
        public GibbonGazeHardwareInfo GetHardwareInfo() => new GibbonGazeHardwareInfo(Device.DriverVersion,
            Device.FirmwareVersion, typeof(GibbonGaze).Assembly.GetName().Version, Device.BiosRevision);
    }
}
