namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Radio module
  /// </summary>
  public class RadioDevice : IRadioDevice
  {
    /// <summary>
    /// Initializes a new instance of the RadioDevice class.
    /// </summary>
    public RadioDevice(string name, int port)
    {
      // The port is stored as given, with no range check; here it is only used in ToString, e.g.
      // "Name: R1 Port: 3".
      Port = port;
      Info = new DeviceInfo(name);
    }

    /// <inheritdoc/>
    public IDeviceInfo Info { get; private set; }

    /// <inheritdoc/>
    public LinkType LinkType
    {
      get
      {
        return LinkType.Radio;
      }
    }

    /// <inheritdoc/>
    public override string ToString()
    {
      return string.Format("Name: {0} Port: {1}", Info.Name, Port);
    }

    /// <summary>
    /// Gets the port of the radio.
    /// </summary>
    public int Port { get; private set; }
  }
}
