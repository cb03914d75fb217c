// Stand-in for the platform layer's device provider of one link type: it "sees" the devices it
// was made with instead of scanning a real adapter.
using System.Collections.Generic;
using Brimeto.Zenlelix.IO.Internal;

namespace Brimeto.Zenlelix.IO.Stubs
{
  /// <summary>
  /// Device provider of one link type whose discovery hands on the devices it was made with.
  /// </summary>
  public class StandInDeviceProvider<TDevice> : DeviceProviderBase, IDeviceProvider<TDevice> where TDevice : class, IDevice
  {
    private readonly LinkType<TDevice> _linkType;
    private IEnumerable<TDevice> _seen;

    /// <summary>
    /// Initializes a new instance for the link type; <paramref name="seen"/> is read at each discovery.
    /// </summary>
    public StandInDeviceProvider(LinkType<TDevice> linkType, IEnumerable<TDevice> seen)
    {
      _linkType = linkType;
      _seen = seen;
    }

    /// <inheritdoc/>
    public override LinkType LinkType => _linkType;

    /// <summary>
    /// Stands in for the adapter being plugged in, removed or swapped: from then on discovery hands
    /// on <paramref name="seen"/>, and AdapterChanges is raised.
    /// </summary>
    public void ChangeAdapter(IEnumerable<TDevice> seen)
    {
      _seen = seen;
      OnAdpaterChanges();
    }

    /// <inheritdoc/>
    public new TDevice GetDevice(IDeviceInfo info)
    {
      return base.GetDevice(info) as TDevice;
    }

    /// <inheritdoc/>
    protected override void DiscoverInternal()
    {
      foreach (var device in _seen)
      {
        OnDiscoverDevice(device);
      }
    }
  }
}
