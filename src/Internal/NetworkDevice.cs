using System.Net.NetworkInformation;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Defines network host
  /// </summary>
  public class NetworkDevice : INetworkDevice
  {
    /// <summary>
    /// Initializes a new instance of NetworkDevice.
    /// </summary>
    public NetworkDevice(string name, NetworkAdapterType adapterType, string ip, int port, string description)
    {
      Port = port;
      // The IP is kept as the given string and is not parsed.
      IP = ip;
      Info = new DeviceInfo(name);
      AdapterType = adapterType;
      Description = description;
    }

    /// <summary>
    /// Gets the IP address of the device.
    /// </summary>
    public string IP { get; private set; }
    
    /// <summary>
    /// Gets the port number of TPS service on the device.
    /// </summary>
    public int Port { get; private set; }

    /// <summary>
    /// Gets the type of the adapter.
    /// </summary>
    public NetworkAdapterType AdapterType { get; private set; }

    /// <summary>
    /// Gets the generic device information
    /// </summary>
    public IDeviceInfo Info { get; private set; }

    /// <inheritdoc/>
    public LinkType LinkType
    {
      get { return LinkType.Network; }
    }

    /// <summary>
    /// Gets the device description
    /// </summary>
    public string Description { get; private set; }

    /// <inheritdoc/>
    override public string ToString()
    {
      return string.Format("Name: {0} Address: {1}:{2}", Info.Name, IP, Port);
    }
  }
}
