/*
 * Sets values on the attached device object, then reads them back through IGibbonGaze: a 200 ms
 * Square LED fade, tracker power, 45.5 °C shown as 318.65 K, cycle count and firmware.
 */
#:project ../src
using System;
using Briteza.GibbonGazeAccessories;

GibbonGazeDevice device = GibbonGazeDevice.Attached;
device.CpuTemperature = 45.5f;
device.BatteryInfo[(int)GibbonGazeBatteryInfo.Cycles] = 87;
device.DriverVersion = device.FirmwareVersion = new Version(2, 1);

IGibbonGaze gaze = new GibbonGaze();
// Every later gaze call throws NotInitializedExcepetion unless Initialize has captured a device
// first.
gaze.Initialize();
gaze.AnimateLedIntensity(GibbonGazeLed.Square, 0, 1, 200);
gaze.SetEyeTrackerPowered(true);
Console.WriteLine($"LED {gaze.GetLedIntensity(GibbonGazeLed.Square)}, tracker {gaze.IsEyeTrackerPowered()}");
Console.WriteLine($"{gaze.GetCpuTemperature(GibbonGazeTemperatureUnit.Kelvin)} K, {gaze.GetBatteryInfo(GibbonGazeBatteryInfo.Cycles)} cycles");
Console.WriteLine($"Firmware {gaze.GetHardwareInfo().FirmwareVersion}");
