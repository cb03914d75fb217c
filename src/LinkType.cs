namespace Brimeto.Zenlelix.IO
{
  /// <summary>
  /// Defines types of radio Links that may be considered when discovering the base station
  /// </summary>
  public class LinkType
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LinkType"/> class for the given display name.
    /// </summary>
    /// <param name="displayName">Display name.</param>
    protected LinkType(string displayName)
    {
      // Only subclasses can call this constructor. The static fields below are the shared
      // instances, and because LinkType defines no equality, every lookup matches them by
      // reference, so a newly built LinkType with the same display name will not match.
      _displayName = displayName;
    }

    /// <summary>
    /// Returns the string of the user-friendly name.
    /// </summary>
    /// <returns>Display name.</returns>
    public override string ToString()
    {
      // Returns the display name, which can differ from the field name; for example, Wifi gives
      // "Wi-Fi".
      return _displayName ;
    }

    /// <summary>
    /// The Network LinkType value.
    /// </summary>
    public static readonly LinkType<INetworkDevice> Network = new LinkType<INetworkDevice>("Network");

    /// <summary>
    /// The Wifi LinkType value.
    /// </summary>
    public static readonly LinkType<IWifiDevice> Wifi = new LinkType<IWifiDevice>("Wi-Fi");

    /// <summary>
    /// The HaLow LinkType value.
    /// </summary>
    public static readonly LinkType<IHaLowDevice> HaLow = new LinkType<IHaLowDevice>("HaLow");

    /// <summary>
    /// The HaLowModule LinkType value.
    /// </summary>
    public static readonly LinkType<IHaLowModuleDevice> HaLowModule = new LinkType<IHaLowModuleDevice>("HaLowModule");

    /// <summary>
    /// The BluetoothPaired LinkType value.
    /// </summary>
    public static readonly LinkType<IBluetoothDevice> BluetoothPaired = new LinkType<IBluetoothDevice>("BluetoothPaired");

    /// <summary>
    /// The BluetoothScan LinkType value.
    /// </summary>
    public static readonly LinkType<IBluetoothDevice> BluetoothScan = new LinkType<IBluetoothDevice>("BluetoothScan");

    /// <summary>
    /// The Radio LinkType value.
    /// </summary>
    public static readonly LinkType<IRadioDevice> Radio = new LinkType<IRadioDevice>("Radio");

    private readonly string _displayName;
  }

  /// <summary>
  /// Defines the generic <see cref="Brimeto.Zenlelix.IO.LinkType"/> .
  /// </summary>
  /// <typeparam name="TDevice">THe type of device</typeparam>
  public class LinkType<TDevice> : LinkType where TDevice : class, IDevice
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LinkType{TDevice}"/> class
    /// for the specified type of deive with a given display name.
    /// </summary>
    /// <param name="displayName">Display name.</param>
    public LinkType(string displayName) : base(displayName)
    {
    }
  }
}
