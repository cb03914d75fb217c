/*
 * Tests the Wi-Fi connection flow on StandInWifiDevice: ConnectionStatusChanged reports Connecting
 * and then the outcome, a wrong key ends in WrongPassword, a null key function falls back to the
 * KeyRequested event, and setting an unchanged status raises no event. Record subscribes a list to
 * a device's status changes so each test can compare the states in order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimeto.Zenlelix.IO.Stubs;
using Xunit;

namespace Brimeto.Zenlelix.IO.Tests
{
  public class WifiDeviceTests
  {
    private static List<ConnectionState> Record(IWifiDevice wifi)
    {
      var states = new List<ConnectionState>();
      wifi.ConnectionStatusChanged += (s, e) => states.Add(e.ConnectionStatus.ConnectionState);
      return states;
    }

    [Fact]
    public async Task RightKeyConnectsAndDisconnectDisconnects()
    {
      var wifi = new StandInWifiDevice("Office", "secret", Encryption.Wpa2);
      var states = Record(wifi);

      Assert.True(await wifi.ConnectAsync(() => "secret"));
      Assert.True(await wifi.DisconnectAsync());

      Assert.Equal(new[] { ConnectionState.Connecting, ConnectionState.Connected, ConnectionState.Disconnected }, states);
    }

    [Fact]
    public async Task WrongKeyEndsInWrongPassword()
    {
      var wifi = new StandInWifiDevice("Office", "secret", Encryption.Wpa2);
      var states = Record(wifi);

      Assert.False(await wifi.ConnectAsync(() => "guess"));

      Assert.Equal(new[] { ConnectionState.Connecting, ConnectionState.WrongPassword }, states);
    }

    [Fact]
    public async Task KeyComesFromKeyRequestedWhenTheCallerGivesNone()
    {
      var wifi = new StandInWifiDevice("Office", "secret", Encryption.Wpa2);
      // ConnectAsync(null) leaves no key function, so StandInConnection.Answer takes the key from
      // KeyRequested, whose handler sets it here.
      wifi.KeyRequested += (s, e) => e.Key = "secret";

      Assert.True(await wifi.ConnectAsync(null));
    }

    [Fact]
    public void UnchangedStatusRaisesNoSecondEvent()
    {
      var wifi = new StandInWifiDevice("Office", "secret", Encryption.Wpa2);
      var halow = new StandInHaLowDevice("Field", "secret", Encryption.Wpa3);
      var states = Record(wifi);
      var halowStates = new List<ConnectionState>();
      halow.ConnectionStatusChanged += (s, e) => halowStates.Add(e.ConnectionStatus.ConnectionState);

      // Each Connect sets Connecting first, so a second connect raises Connecting and Connected
      // again; the second Disconnect finds the device already Disconnected and raises nothing.
      wifi.Connect(() => { }, () => "secret");
      wifi.Connect(() => { }, () => "secret");
      wifi.Disconnect();
      wifi.Disconnect();
      // This first Disconnect raises nothing, so the new device already counts as Disconnected;
      // after WrongPassword, Reset raises Disconnected once and the Disconnect after it none.
      halow.Disconnect();
      halow.Connect(() => { }, () => "guess");
      halow.Reset();
      halow.Disconnect();

      Assert.Equal(new[] { ConnectionState.Connecting, ConnectionState.Connected, ConnectionState.Connecting, ConnectionState.Connected, ConnectionState.Disconnected }, states);
      Assert.Equal(new[] { ConnectionState.Connecting, ConnectionState.WrongPassword, ConnectionState.Disconnected }, halowStates);
    }

    [Fact]
    public void NameStartingWithNulIsAHiddenNetwork()
    {
      // An SSID starting with NUL characters reads back as "Hidden network".
      Assert.Equal("Hidden network", new StandInWifiDevice("\0\0", "secret", Encryption.Wpa2).SSID);
    }
  }
}
