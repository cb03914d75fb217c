/*
 * Tests device discovery through StandInDeviceProvider and StandInDeviceManager: the three ways of
 * discovering, rediscovery after an adapter change, the manager's lookup of providers by link
 * type, and the forwarding of DeviceDiscovered events. The shared list Seen holds two devices
 * named Base, so every test shows discovery keeping only the first device of each name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Zenlelix.IO.Internal;
using Brimeto.Zenlelix.IO.Stubs;
using Xunit;

namespace Brimeto.Zenlelix.IO.Tests
{
  public class DiscoveryTests
  {
    /// <summary>
    /// The third entry repeats the name Base with another address and port, so each discovery is
    /// expected to drop it.
    /// </summary>
    private static readonly List<INetworkDevice> Seen = new List<INetworkDevice>
    {
      new NetworkDevice("Base", NetworkAdapterType.Ethernet, "127.0.0.1", 8002, "first"),
      new NetworkDevice("Rover", NetworkAdapterType.Wifi, "127.0.0.2", 8002, "second"),
      new NetworkDevice("Base", NetworkAdapterType.Wifi, "127.0.0.3", 8003, "same name"),
    };

    [Fact]
    public async Task EachWayOfDiscoveringReturnsTheDevicesSeenOncePerName()
    {
      var provider = new StandInDeviceProvider<INetworkDevice>(LinkType.Network, Seen);
      var raised = new List<string>();
      provider.DeviceDiscovered += (s, e) => raised.Add(e.DeviceInfo.Name);

      Assert.Equal(new[] { Seen[0], Seen[1] }, provider.Discover());
      Assert.Equal(new[] { Seen[0], Seen[1] }, await provider.DiscoverAsync());

      var called = new TaskCompletionSource<bool>();
      // The callback receives the finished IAsyncResult, so IsCompleted is true when it runs.
      var asyncResult = provider.BeginDiscover(r => called.SetResult(r.IsCompleted));
      Assert.Equal(new[] { Seen[0], Seen[1] }, provider.EndDiscover(asyncResult));
      Assert.True(await called.Task);

      // Three discoveries each raise the event for Base and Rover only, six names in all.
      Assert.Equal(new[] { "Base", "Rover", "Base", "Rover", "Base", "Rover" }, raised);
    }

    [Fact]
    public void EndDiscoverThrowsTheDiscoverysOwnException()
    {
      // Enumerating this sequence throws, so the exception rises inside the background discovery;
      // the test expects EndDiscover to throw that same exception type and message, not a wrapper.
      var failing = Enumerable.Range(0, 1).Select<int, INetworkDevice>(_ => throw new InvalidOperationException("adapter gone"));
      var provider = new StandInDeviceProvider<INetworkDevice>(LinkType.Network, failing);

      var e = Assert.Throws<InvalidOperationException>(() => provider.EndDiscover(provider.BeginDiscover(null)));
      Assert.Equal("adapter gone", e.Message);
    }

    [Fact]
    public void ChangingTheAdapterRaisesAdapterChangesAndChangesWhatIsDiscovered()
    {
      var provider = new StandInDeviceProvider<INetworkDevice>(LinkType.Network, Seen);
      var senders = new List<object>();
      provider.AdapterChanges += (s, e) => senders.Add(s);

      // Each ChangeAdapter raises AdapterChanges with the provider as sender and replaces the list
      // that the next discovery reads.
      provider.ChangeAdapter(new[] { Seen[1] });
      Assert.Equal(new[] { Seen[1] }, provider.Discover());
      provider.ChangeAdapter(new[] { Seen[0] });

      Assert.Equal(new object[] { provider, provider }, senders);
      Assert.Equal(new[] { Seen[0] }, provider.Discover());
    }

    [Fact]
    public void ManagerFindsItsProvidersAndForwardsDiscoveries()
    {
      var network = new StandInDeviceProvider<INetworkDevice>(LinkType.Network, Seen);
      var radio = new StandInDeviceProvider<IRadioDevice>(LinkType.Radio, new[] { new RadioDevice("Radio", 3) });
      var manager = new StandInDeviceManager(network, radio);
      var forwarded = new List<IDeviceInfo>();
      manager.DeviceDiscovered += (s, e) => forwarded.Add(e.DeviceInfo);

      // Link types come back in the order the providers were passed to the manager's constructor.
      Assert.Equal(new LinkType[] { LinkType.Network, LinkType.Radio }, manager.ListSupportedLinkTypes());
      Assert.True(manager.IsSupported(LinkType.Radio));
      Assert.False(manager.IsSupported(LinkType.Wifi));
      Assert.Same(network, manager.GetDeviceProvider(LinkType.Network));
      Assert.Same(radio, manager.GetDeviceProvider<IRadioDevice>(LinkType.Radio));
      // A link type with no provider gives null from both lookups rather than throwing.
      Assert.Null(manager.GetDeviceProvider(LinkType.Wifi));
      Assert.Null(manager.GetDeviceProvider<IWifiDevice>(LinkType.Wifi));

      // Discovering through the provider the manager returned still reaches the manager's
      // subscribers, because the manager subscribed to each provider's event when it was built.
      manager.GetDeviceProvider(LinkType.Network).Discover();
      Assert.Equal(new[] { Seen[0].Info, Seen[1].Info }, forwarded);
      Assert.Same(Seen[1], manager.GetDeviceProvider<INetworkDevice>(LinkType.Network).GetDevice(forwarded[1]));
      // A new DeviceInfo carrying a found name gives null, so matching the name alone is not
      // enough for GetDevice.
      Assert.Null(network.GetDevice(new DeviceInfo("Rover")));
    }
  }
}
