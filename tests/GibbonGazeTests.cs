/*
 * Tests GibbonGaze against a fresh device object published as Attached. The tests write values
 * straight into the device, then check what the wrapper reports: the initialization guard,
 * separate switch, LED and power state, unit conversion, and battery and hardware info.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace Briteza.GibbonGazeAccessories
{
    public class GibbonGazeTests
    {
        /// <summary>
        /// Creates a new device, makes it Attached and keeps a reference. xUnit builds a new class
        /// instance per test, so each test starts with untouched state, even after one sets
        /// Attached to null.
        /// </summary>
        private readonly GibbonGazeDevice device = GibbonGazeDevice.Attached = new GibbonGazeDevice();
        private readonly IGibbonGaze gaze = new GibbonGaze();

        [Fact]
        public void CallsThrowUnlessInitialized()
        {
            Assert.Throws<NotInitializedExcepetion>(() => gaze.IsEyeTrackerPowered());
            Assert.True(gaze.Initialize());
            gaze.Uninitialize();
            Assert.Throws<NotInitializedExcepetion>(() => gaze.GetHardwareInfo());
            // With nothing attached, Initialize leaves the field null and returns false.
            GibbonGazeDevice.Attached = null;
            Assert.False(gaze.Initialize());
        }

        [Fact]
        public void SwitchesLedsAndPowerAreKeptApart()
        {
            gaze.Initialize();
            gaze.SetButtonEnabled(GibbonGazeButton.VolumeUp, true);
            gaze.SetTriggerEnabled(GibbonGazeTrigger.WakeOnGaze, true);
            gaze.SetEyeTrackerPowered(true);
            Stopwatch watch = Stopwatch.StartNew();
            // 100 ms gives 10 sleeps of 10 ms, so elapsed time should be about 100 ms or more. The
            // range leaves room for timer and scheduling variance.
            gaze.AnimateLedIntensity(GibbonGazeLed.Square, 0, 0.5f, 100);
            Assert.InRange(watch.ElapsedMilliseconds, 90, 900);
            Assert.True(gaze.IsButtonEnabled(GibbonGazeButton.VolumeUp));
            Assert.False(gaze.IsButtonEnabled(GibbonGazeButton.Square));
            Assert.True(gaze.IsTriggerEnabled(GibbonGazeTrigger.WakeOnGaze));
            Assert.False(gaze.IsTriggerEnabled(GibbonGazeTrigger.Switch1PowerOn));
            Assert.True(gaze.IsEyeTrackerPowered());
            Assert.False(gaze.IsSecondaryDisplayPowered());
            Assert.Equal(0.5f, gaze.GetLedIntensity(GibbonGazeLed.Square));
            Assert.Equal(0, gaze.GetLedIntensity(GibbonGazeLed.Triangle));
        }

        [Theory]
        [InlineData(GibbonGazeTemperatureUnit.Celcius, 40)]
        [InlineData(GibbonGazeTemperatureUnit.Fahrenheit, 104)]
        [InlineData(GibbonGazeTemperatureUnit.Kelvin, 313.15)]
        public void CpuTemperatureIsConverted(GibbonGazeTemperatureUnit unit, double expected)
        {
            device.CpuTemperature = 40;
            gaze.Initialize();
            // Compares to 2 decimal places because float arithmetic, such as 40 + 273.15f, rarely
            // lands exactly on the double expected.
            Assert.Equal(expected, gaze.GetCpuTemperature(unit), 2);
        }

        [Fact]
        public void BatteryAndHardwareInfoComeFromTheDevice()
        {
            // A negative count shows the short passes through unchanged, with no range check.
            device.BatteryInfo[(int)GibbonGazeBatteryInfo.Cycles] = -7;
            device.DriverVersion = new Version(1, 2);
            device.FirmwareVersion = new Version(3, 4);
            device.BiosRevision = "B5";
            gaze.Initialize();
            GibbonGazeHardwareInfo info = gaze.GetHardwareInfo();
            Assert.Equal(-7, gaze.GetBatteryInfo(GibbonGazeBatteryInfo.Cycles));
            Assert.Equal(device.DriverVersion, info.DriverVersion);
            Assert.Equal(device.FirmwareVersion, info.FirmwareVersion);
            Assert.Equal(typeof(GibbonGaze).Assembly.GetName().Version, info.LibraryVersion);
            Assert.Equal("B5", info.BiosRevision);
        }
    }
}
