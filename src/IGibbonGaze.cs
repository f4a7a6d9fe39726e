/*
 * Declares the interface for driving one device's buttons, triggers, LEDs, eye tracker and
 * secondary display power, and for reading CPU temperature, battery values and version data. Each
 * enum picks the item that a paired getter and setter act on. GetHardwareInfo bundles versions
 * into a read-only struct. Initialize reports success as a bool, and Uninitialize is its
 * counterpart.
 */
using System;
using Briteza.CommonAccessories;

namespace Briteza.GibbonGazeAccessories
{
    public struct GibbonGazeHardwareInfo
    {
        /// <summary>
        /// Stores each argument as given, with no null checks, so any property may be null; a
        /// default-constructed instance has all four null.
        /// </summary>
        public GibbonGazeHardwareInfo(Version driverVersion, Version firmwareVersion, Version libraryVersion, string biosRevision)
        {
            DriverVersion = driverVersion;
            FirmwareVersion = firmwareVersion;
            BiosRevision = biosRevision;
            LibraryVersion = libraryVersion;
        }

        public Version DriverVersion { get; }

        public Version FirmwareVersion { get; }

        public Version LibraryVersion { get; }

        public string BiosRevision { get; }
    }

    public class NotInitializedExcepetion : Exception
    {
        public NotInitializedExcepetion()
        {
        }
    }

    public class FlashException : Exception
    {
        public FlashException(string message, Exception e) : base(message, e)
        {
        }
    }

    /// <summary>
    /// Members run without gaps from 0x00 to 0x11, and GetBatteryInfo returns every reading as a
    /// signed 16-bit short.
    /// </summary>
    public enum GibbonGazeBatteryInfo
    {
        Temperature = 0x00,
        Voltage = 0x01,
        Current = 0x02,
        AverageCurrent = 0x03,
        RelativeStateOfCharge = 0x04,
        AbsoluteStateOfCharge = 0x05,
        RemainingCapacity = 0x06,
        FullChargeCapacity = 0x07,
        RunTimeToEmpty = 0x08,
        AverageTimeToEmpty = 0x09,
        AverageTimeToFull = 0x0a,
        ChargingCurrent = 0x0b,
        ChargingVolatge = 0x0c,
        BatteryStatus = 0x0d,
        Cycles = 0x0e,
        DesignCapacity = 0x0f,
        SpecificationInfo = 0x10,
        SerialNumber = 0x11
    }

    /// <summary>
    /// Names and numeric values match GibbonGazeLed one for one, so casting a button to the LED
    /// type yields the same-named member, e.g. Square (1) to Square (1).
    /// </summary>
    public enum GibbonGazeButton
    {
        Triangle = 0,
        Square = 1,
        VolumeDown = 2,
        VolumeUp = 3
    }

    public enum GibbonGazeLed
    {
        Triangle = 0,
        Square = 1,
        VolumeDown = 2,
        VolumeUp = 3
    }

    public enum GibbonGazeTemperatureUnit
    {
        Celcius = 0,
        Fahrenheit = 1,
        Kelvin = 2
    }

    public enum GibbonGazeTrigger
    {
        Switch1PowerOn = 0,
        Switch2PowerOn = 1,
        WakeOnGaze = 2
    }

    public interface IGibbonGaze : IAudioJackProvider
    {
        bool Initialize();

        void Uninitialize();

        bool IsButtonEnabled(GibbonGazeButton button);
        void SetButtonEnabled(GibbonGazeButton button, bool enabled);

        bool IsTriggerEnabled(GibbonGazeTrigger trigger);
        void SetTriggerEnabled(GibbonGazeTrigger trigger, bool enabled);

        float GetLedIntensity(GibbonGazeLed led);
        void SetLedIntensity(GibbonGazeLed led, float intensity);
        /// <summary>
        /// The duration is given in milliseconds as an int, and both intensities use the same float
        /// scale as SetLedIntensity.
        /// </summary>
        void AnimateLedIntensity(GibbonGazeLed led, float fromIntensity, float toIntensity, int durationMs);

        bool IsEyeTrackerPowered();
        void SetEyeTrackerPowered(bool powered);

        bool IsSecondaryDisplayPowered();
        void SetSecondaryDisplayPowered(bool powered);

        float GetCpuTemperature(GibbonGazeTemperatureUnit unit);

        short GetBatteryInfo(GibbonGazeBatteryInfo info);

        GibbonGazeHardwareInfo GetHardwareInfo();
    }
}
