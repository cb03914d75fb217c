/*
 * Tests the Bluetooth scan API against a native library whose PutDevicesInRange call sets what the
 * next scan reports, and checks how a Bluetooth device prints its ports.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Zenlelix.IO.Internal;
using Xunit;

namespace Brimeto.Zenlelix.IO.Tests
{
  /// <summary>
  /// All tests of the native scanner's state stay in this class, so they never run at once.
  /// </summary>
  public class BluetoothScanTests
  {
    [DllImport("BluetoothListProvider_64.dll")]
    private static extern void PutDevicesInRange(string devices);

    [Fact]
    public void ScanListsTheDevicesInRange()
    {
      // Entries are name=address pairs separated by semicolons; the scan is expected to return the
      // addresses upper-cased and in the same order.
      PutDevicesInRange("Rover GNSS=00:1a:7d:da:71:13;Headset=a4:c1:38:0b:5e:f2");

      var devices = BluetoothDevicesApi.GetBluetoothDevices().ToList();

      Assert.Equal(new[] { "Rover GNSS", "Headset" }, devices.Select(d => d.Info.Name));
      Assert.Equal(new[] { "00:1A:7D:DA:71:13", "A4:C1:38:0B:5E:F2" }, devices.Select(d => d.Address));
      Assert.All(devices, d => Assert.Same(LinkType.BluetoothScan, d.LinkType));
    }

    [Fact]
    public void ScanWithTheRadioOffThrows()
    {
      // A null list makes the scan throw a plain Exception whose message asks for Bluetooth to be
      // active.
      PutDevicesInRange(null);

      var e = Assert.Throws<Exception>(() => BluetoothDevicesApi.GetBluetoothDevices());
      Assert.Contains("Make sure Bluetooth is active", e.Message);
    }

    [Fact]
    public void ScanWithNothingInRangeIsEmpty()
    {
      // An empty list, unlike null, is no error: the scan returns no devices.
      PutDevicesInRange("");

      Assert.Empty(BluetoothDevicesApi.GetBluetoothDevices());
    }

    [Fact]
    public void ToStringListsThePortsOfAPairedDeviceOnly()
    {
      var device = new BluetoothDevice("Rover", "00:1A", LinkType.BluetoothPaired);
      device.Ports.Add(1);
      device.Ports.Add(3);

      // Ports are left out until IsPaired is true, then follow as "Ports:" joined by commas, here
      // 1 and 3.
      Assert.Equal("Name: Rover Address: 00:1A", device.ToString());
      device.IsPaired = true;
      Assert.Equal("Name: Rover Address: 00:1A Ports:1,3", device.ToString());
    }
  }
}
