// Stand-in for a HaLow module: it records the settings it is told and answers the clear channel
// assessment with the channels it was made with.
using System.Collections.Generic;
using Brimeto.Zenlelix.IO.Internal;

namespace Brimeto.Zenlelix.IO.Stubs
{
  /// <summary>
  /// HaLow module on a stand-in radio.
  /// </summary>
  public class StandInHaLowModuleDevice : HaLowModuleDevice
  {
    private readonly List<ChannelAssessment> _channels;
    private List<ChannelAssessment> _result = new List<ChannelAssessment>();

    /// <summary>
    /// Initializes a new instance of the module with the channels its assessment finds.
    /// </summary>
    public StandInHaLowModuleDevice(string name, string serialNumber, string region, IEnumerable<ChannelAssessment> channels)
      : base(name)
    {
      SerialNumber = serialNumber;
      Region = region;
      _channels = new List<ChannelAssessment>(channels);
    }

    /// <inheritdoc/>
    public override string SerialNumber { get; }

    /// <inheritdoc/>
    public override string Region { get; }

    /// <summary>Gets the transmit power last set; zero (automatic) at start.</summary>
    public uint TransmitPower { get; private set; }

    /// <summary>Gets the regulatory domain last set; WorldWide at start.</summary>
    public RegulatoryDomain RegulatoryDomain { get; private set; }

    /// <inheritdoc/>
    public override List<ChannelAssessment> ClearChannelAssessmentResult => _result;

    /// <inheritdoc/>
    public override void Reset()
    {
      TransmitPower = 0;
      RegulatoryDomain = RegulatoryDomain.WorldWide;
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
      _result = new List<ChannelAssessment>(_channels);
    }
  }
}
