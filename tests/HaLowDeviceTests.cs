/*
 * Tests HaLow devices. A connected HaLow device must end disconnected after a reset and record the
 * transmit power, regulatory domain and channel assessments it is asked for. A HaLow module
 * discovered through a manager must come back under the HaLowModule link type and pass its calls
 * through to the module object.
 */
using System.Threading.Tasks;
using Brimeto.Zenlelix.IO.Stubs;
using Xunit;

namespace Brimeto.Zenlelix.IO.Tests
{
  public class HaLowDeviceTests
  {
    [Fact]
    public async Task ResetDisconnectsAndSettingsReachTheRadio()
    {
      var halow = new StandInHaLowDevice("Field", "secret", Encryption.Wpa3);
      Assert.True(await halow.ConnectAsync(() => "secret"));

      // ResetAsync reports true and leaves the status Disconnected, even though the device was
      // connected just before.
      Assert.True(await halow.ResetAsync());
      Assert.Equal(ConnectionState.Disconnected, halow.ConnectionStatus.ConnectionState);
      Assert.True(await halow.SetTransmitPowerAsync(2));
      Assert.True(await halow.SetRegulatoryDomainAsync(RegulatoryDomain.Eu));
      Assert.True(await halow.ClearChannelAssessmentAsync());

      Assert.Equal(2u, halow.TransmitPower);
      Assert.Equal(RegulatoryDomain.Eu, halow.RegulatoryDomain);
      Assert.Equal(1, halow.ChannelAssessments);
    }

    [Fact]
    public async Task ModuleIsFoundUnderItsLinkTypeAndTakesItsCalls()
    {
      var channel = new ChannelAssessment { Frequency = 915.5f, ChannelUsage = 0.2f, Channel = 27, Bandwidth = 1, Rank = 1 };
      var module = new StandInHaLowModuleDevice("Module", "SN-1", "US", new[] { channel });
      var manager = new StandInDeviceManager(new StandInDeviceProvider<IHaLowModuleDevice>(LinkType.HaLowModule, new[] { module }));
      var provider = manager.GetDeviceProvider<IHaLowModuleDevice>(LinkType.HaLowModule);
      // The info from the first discovered device is turned back into a device, which is expected
      // to be the module built above.
      var found = provider.GetDevice(provider.Discover()[0].Info);

      Assert.Same(LinkType.HaLowModule, found.LinkType);
      Assert.True(await found.SetTransmitPowerAsync(3));
      Assert.True(await found.SetRegulatoryDomainAsync(RegulatoryDomain.Japan));
      // The result list stays empty until an assessment runs, then holds the channels given at
      // construction.
      Assert.Empty(found.ClearChannelAssessmentResult);
      Assert.True(await found.ClearChannelAssessmentAsync());
      Assert.Equal(new[] { channel }, found.ClearChannelAssessmentResult);
      Assert.Equal((3u, RegulatoryDomain.Japan), (module.TransmitPower, module.RegulatoryDomain));

      Assert.True(await found.ResetAsync());
      // Reset returns the module to transmit power 0 and the WorldWide domain.
      Assert.Equal((0u, RegulatoryDomain.WorldWide), (module.TransmitPower, module.RegulatoryDomain));
    }
  }
}
