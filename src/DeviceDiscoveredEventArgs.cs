using System;

namespace Brimeto.Zenlelix.IO
{
  /// <summary>
  /// Defines device discovery event arguments.
  /// </summary>
  public class DeviceDiscoveredEventArgs : EventArgs
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceDiscoveredEventArgs"/> class for the specified <see cref="Brimeto.Zenlelix.IO.IDeviceInfo"/> object.
    /// </summary>
    /// <param name="deviceInfo">New base station information.</param>
    public DeviceDiscoveredEventArgs(IDeviceInfo deviceInfo)
    {
      // Only the info is carried. To get the device, pass this same object to GetDevice, which
      // matches by reference.
      DeviceInfo = deviceInfo;
    }

    /// <summary>
    /// Gets the base station information.
    /// </summary>
    /// <value>The base station info.</value>
    public IDeviceInfo DeviceInfo { get; private set; }
  }
}
