/*
 * Runs a command-line example that builds a device manager over one Wi-Fi provider holding three
 * networks, discovers them, and connects to the network named by the first argument using the key
 * given in the second. Discovery reports each network through the manager's DeviceDiscovered
 * event, and the handler picks out the named one. The provider then turns that info back into a
 * device, and the device's status changes are printed while it connects and disconnects.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Zenlelix.IO.Stubs;

namespace Brimeto.Zenlelix.IO.Example
{
  /// <summary>
  /// Finds the Wi-Fi networks a stand-in radio sees and connects to one of them with a key:
  /// dotnet run --project example -- &lt;network&gt; &lt;key&gt;
  /// </summary>
  internal static class Program
  {
    private static async Task<int> Main(string[] args)
    {
      if (args.Length != 2)
      {
        Console.WriteLine("Usage: dotnet run --project example -- <network> <key>");
        return 2;
      }

      var networks = new IWifiDevice[]
      {
        new StandInWifiDevice("FieldOffice", "survey-2026", Encryption.Wpa2),
        new StandInWifiDevice("BaseCamp", "rover-link", Encryption.Wpa3),
        new StandInWifiDevice("Quarry", "gravel", Encryption.Wep),
      };
      var manager = new StandInDeviceManager(new StandInDeviceProvider<IWifiDevice>(LinkType.Wifi, networks));
      Console.WriteLine("Supported link types: " + string.Join(", ", manager.ListSupportedLinkTypes()));

      IDeviceInfo named = null;
      // The handler is subscribed before discovery starts because discovery raises the event as it
      // finds each network; named stays null when no name matches.
      manager.DeviceDiscovered += (sender, e) =>
      {
        Console.WriteLine("Found network: " + e.DeviceInfo.Name);
        if (e.DeviceInfo.Name == args[0])
        {
          named = e.DeviceInfo;
        }
      };
      var provider = manager.GetDeviceProvider<IWifiDevice>(LinkType.Wifi);
      await provider.DiscoverAsync();
      if (named == null)
      {
        Console.WriteLine("Network " + args[0] + " was not found.");
        return 1;
      }

      var wifi = provider.GetDevice(named);
      wifi.ConnectionStatusChanged += (sender, e) => Console.WriteLine("Status: " + e.ConnectionStatus);
      var connected = await wifi.ConnectAsync(() => args[1]);
      Console.WriteLine("Connected: " + connected);
      await wifi.DisconnectAsync();
      // Exit code 0 means the connection succeeded; 1 covers an unknown network or a rejected key,
      // and 2 a wrong argument count.
      return connected ? 0 : 1;
    }
  }
}
