// Stand-in for a Wi-Fi radio and its driver: it sees one network of the name, password and
// encryption it was made with, and joins it when given the right key.
using System;
using System.Collections.Generic;
using Brimeto.Zenlelix.IO.Internal;

namespace Brimeto.Zenlelix.IO.Stubs
{
  /// <summary>
  /// Wi-Fi device on a stand-in radio.
  /// </summary>
  public class StandInWifiDevice : WifiDevice
  {
    private readonly string _password;

    /// <summary>
    /// Initializes a new instance for the network <paramref name="ssid"/> and its password.
    /// </summary>
    public StandInWifiDevice(string ssid, string password, Encryption encryption, string defaultPassword = null, List<BSSID> bssids = null)
      : base(ssid)
    {
      _password = password;
      Encryption = encryption;
      DefaultPassword = defaultPassword;
      BSSIDs = bssids ?? new List<BSSID>();
    }

    /// <inheritdoc/>
    public override UpdateRate ConnectionStatusUpdateRate { get; set; }

    /// <inheritdoc/>
    public override Encryption Encryption { get; }

    /// <inheritdoc/>
    public override List<BSSID> BSSIDs { get; }

    /// <inheritdoc/>
    public override string DefaultPassword { get; }

    /// <inheritdoc/>
    public override void Connect(ApplicationDoEvents doEventsDelegate, Func<string> requestKey)
    {
      ConnectionStatus = new WifiConnectionStatus(ConnectionState.Connecting);
      doEventsDelegate();
      var state = StandInConnection.Answer(requestKey, RequestKey, DefaultPassword, _password);
      ConnectionStatus = state == ConnectionState.Connected
        ? new WifiConnectionStatus(state, StandInConnection.Address, StandInConnection.Channel, StandInConnection.Rssi, StandInConnection.BitsPerSecond)
        : new WifiConnectionStatus(state);
    }

    /// <inheritdoc/>
    public override void Disconnect()
    {
      ConnectionStatus = new WifiConnectionStatus(ConnectionState.Disconnected);
    }
  }
}
