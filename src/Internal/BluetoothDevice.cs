using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Defines bluetooth host
  /// </summary>
  public class BluetoothDevice : IBluetoothDevice
  {
    private readonly IList<int> _ports;
    private LinkType<IBluetoothDevice> _linkType;

    /// <summary>
    /// Initializes a new instance of BluetoothDevice.
    /// </summary>
    public BluetoothDevice(string name, string address, LinkType<IBluetoothDevice> linkType)
    {
      Address = address;
      _linkType = linkType;
      Info = new DeviceInfo(name);
      _ports = new List<int>();
    }

    /// <summary>
    /// Gets the address of the device formated for use by .NET API.
    /// </summary>
    public string Address { get; private set; }

    /// <summary>
    /// Gets a value indicating whether this object represents a paried or found device.
    /// </summary>
    public bool IsPaired { get;  set; }

    /// <summary>
    /// Gets the generic device information
    /// </summary>
    public IDeviceInfo Info { get; private set; }

    /// <summary>
    /// Gets the bluetooth serial port numbers
    /// </summary>
    public IList<int> Ports
    {
      get { return _ports; }
    }

    /// <inheritdoc/>
    public LinkType LinkType
    {
      get { return _linkType; }
    }

    /// <inheritdoc/>
    public override string ToString()
    {
      // Ports are listed only for a paired device with at least one port, e.g. "Name: D Address:
      // A1 Ports:1,3". Otherwise the ports part is left out.
      if (IsPaired && Ports.Count != 0)
        return string.Format("Name: {0} Address: {1} Ports:{2}", Info.Name, Address, string.Join(",", Ports.Select(p=>p.ToString(CultureInfo.InvariantCulture)).ToArray()));
      else
        return string.Format("Name: {0} Address: {1}", Info.Name, Address);
    }
  }

  /// <summary>
  /// Interop access to scan bluetooth devices
  /// </summary>
  public static class BluetoothDevicesApi
  {
    [DllImport("BluetoothListProvider_64.dll", EntryPoint = "GetBluetoothDevicesCpp_x64")]
    private static extern int GetBluetoothDevicesCpp_x64(StringBuilder str, int len);

    [DllImport("BluetoothListProvider.dll", EntryPoint = "GetBluetoothDevicesCpp")]
    private static extern int GetBluetoothDevicesCpp(StringBuilder str, int len);

    /// <summary>
    /// Gets a list of bluetooth devices.
    /// You must call this method in a background thread, because it will take several seconds to return.
    /// </summary>
    public static IEnumerable<IBluetoothDevice> GetBluetoothDevices()
    {
      var devices = new List<IBluetoothDevice>();
      var stringBuilder = new StringBuilder(5000);
      var nameFlip = false;
      string name = null;
      string address = null;

      // Call the C++ bluetooth devices list provider
      int hr = (IntPtr.Size == 8) ? GetBluetoothDevicesCpp_x64(stringBuilder, stringBuilder.Capacity) : GetBluetoothDevicesCpp(stringBuilder, stringBuilder.Capacity);
      // The 64-bit or 32-bit DLL is chosen by pointer size. The builder's capacity of 5000 is
      // passed as the length limit, and any nonzero return ends the scan with an exception.
      if (hr != 0)
      {
        throw new Exception("An error has occurred. Make sure Bluetooth is active.");
      }

      var result = stringBuilder.ToString();
      if (string.IsNullOrEmpty(result))
      {
        // An empty result gives an empty list, not an error.
        return devices;
      }
      var bytesArray = Encoding.Unicode.GetBytes(result.ToCharArray());
      // When the first byte of the UTF-16 encoding is 48, every byte is re-read as ASCII;
      // otherwise the returned text is parsed as it is.
      var res = ((bytesArray != null) && (bytesArray[0] == 48)) ? Encoding.ASCII.GetString(bytesArray, 0, bytesArray.Length) : result;

      for (var index=1;index<res.Length;index++)
      {
        var ch = (int)res[index];

        if (nameFlip)
        {
          if (ch < res.Length)
          {
            address = res.Substring(index + 1, ch);
            nameFlip = false;
          }
        }
        else
        {
          if (ch < res.Length)
          {
            name = res.Substring(index + 1, ch);
            nameFlip = true;
          }
        }

        // Skips the field just read, so the loop's increment lands on the next length character.
        index = index + ch;

        if ((name != null) && (address != null))
        {
          // A device is added only once both a name and an address have been read. The address is
          // upper-cased with the current culture, and IsPaired stays false.
          var d = new BluetoothDevice(name, address.ToUpper(), LinkType.BluetoothScan);
          name = null;
          address = null;
          devices.Add(d);
        }
      }

      return devices;
    }
  }
}
