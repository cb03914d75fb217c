using System;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Defines base station device information
  /// </summary>
  public class DeviceInfo : IDeviceInfo
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceInfo"/> class with
    /// the given name.
    /// </summary>
    /// <param name="name">Name.</param>
    public DeviceInfo(string name)
    {
      // A name beginning with NUL is shown as "Hidden network". The name must not be null, since
      // StartsWith is called on it.
      Name = name.StartsWith("\0", StringComparison.Ordinal) ? "Hidden network" : name;
    }

    /// <summary>
    /// Gets the name of the device.
    /// </summary>
    /// <value>The device name.</value>
    public string Name { get; private set; }
  }
}
