// Part of the stand-in Wi-Fi and HaLow radios (StandInWifiDevice, StandInHaLowDevice): how the
// radio's driver answers a key, and the link it reports once connected.
using System;
using System.Net;

namespace Brimeto.Zenlelix.IO.Stubs
{
  /// <summary>
  /// What a stand-in radio answers when asked to connect.
  /// </summary>
  internal static class StandInConnection
  {
    /// <summary>Address the stand-in radio is given on the network it joins.</summary>
    internal static readonly IPAddress Address = IPAddress.Loopback;

    /// <summary>Channel of the stand-in link.</summary>
    internal const int Channel = 6;

    /// <summary>Signal level of the stand-in link.</summary>
    internal const uint Rssi = 60;

    /// <summary>Bit rate of the stand-in link.</summary>
    internal const long BitsPerSecond = 54000000;

    /// <summary>
    /// Takes the key from requestKey, else from the KeyRequested event, else the default password,
    /// and gives the state it leads to: the key "Disconnect" stops connecting.
    /// </summary>
    internal static ConnectionState Answer(Func<string> requestKey, Func<string> keyRequested, string defaultPassword, string password)
    {
      var key = requestKey?.Invoke() ?? keyRequested() ?? defaultPassword;
      if (key == "Disconnect")
      {
        return ConnectionState.Disconnected;
      }
      return key == password ? ConnectionState.Connected : ConnectionState.WrongPassword;
    }
  }
}
