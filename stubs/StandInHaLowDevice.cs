// Stand-in for a HaLow radio and its driver: it sees one network of the name, password and
// encryption it was made with, joins it when given the right key, and records the settings it is
// told.
using System;
using Brimeto.Zenlelix.IO.Internal;

namespace Brimeto.Zenlelix.IO.Stubs
{
  /// <summary>
  /// HaLow device on a stand-in radio.
  /// </summary>
  public class StandInHaLowDevice : HaLowDevice
  {
    private readonly string _password;

    /// <summary>
    /// Initializes a new instance for the network <paramref name="ssid"/> and its password.
    /// </summary>
    public StandInHaLowDevice(string ssid, string password, Encryption encryption, string defaultPassword = null)
      : base(ssid)
    {
      _password = password;
      Encryption = encryption;
      DefaultPassword = defaultPassword;
    }

    /// <inheritdoc/>
    public override UpdateRate ConnectionStatusUpdateRate { get; set; }

    /// <inheritdoc/>
    public override Encryption Encryption { get; }

    /// <inheritdoc/>
    public override int Channel => ConnectionStatus.Channel;

    /// <inheritdoc/>
    public override string MAC => "02:00:00:00:00:01";

    /// <inheritdoc/>
    public override string DefaultPassword { get; }

    /// <summary>Gets the transmit power last set, null before any.</summary>
    public uint? TransmitPower { get; private set; }

    /// <summary>Gets the regulatory domain last set, null before any.</summary>
    public RegulatoryDomain? RegulatoryDomain { get; private set; }

    /// <summary>Gets how often the clear channel assessment was asked for.</summary>
    public int ChannelAssessments { get; private set; }

    /// <inheritdoc/>
    public override void Connect(ApplicationDoEvents doEventsDelegate, Func<string> requestKey)
    {
      ConnectionStatus = new HaLowConnectionStatus(ConnectionState.Connecting);
      doEventsDelegate();
      var state = StandInConnection.Answer(requestKey, RequestKey, DefaultPassword, _password);
      ConnectionStatus = state == ConnectionState.Connected
        ? new HaLowConnectionStatus(state, StandInConnection.Address, StandInConnection.Channel, StandInConnection.Rssi, StandInConnection.BitsPerSecond)
        : new HaLowConnectionStatus(state);
    }

    /// <inheritdoc/>
    public override void Disconnect()
    {
      ConnectionStatus = new HaLowConnectionStatus(ConnectionState.Disconnected);
    }

    /// <inheritdoc/>
    public override void Reset()
    {
      ConnectionStatus = new HaLowConnectionStatus(ConnectionState.Disconnected);
    }

    /// <inheritdoc/>
    public override void SetTransmitPower(uint power)
    {
      TransmitPower = power;
    }

    /// <inheritdoc/>
    public override void SetRegulatoryDomain(RegulatoryDomain domain)
    {
      RegulatoryDomain = domain;
    }

    /// <inheritdoc/>
    public override void ClearChannelAssessment()
    {
      ChannelAssessments++;
    }
  }
}
