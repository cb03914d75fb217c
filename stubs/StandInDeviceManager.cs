// Stand-in for the platform layer's device manager: it serves the providers it was made with.
using System.Collections.Generic;
using Brimeto.Zenlelix.IO.Internal;

namespace Brimeto.Zenlelix.IO.Stubs
{
  /// <summary>
  /// Device manager over the providers given at construction, forwarding their discoveries.
  /// </summary>
  public class StandInDeviceManager : DeviceManagerBase
  {
    private readonly List<IDeviceProvider> _providers;

    /// <summary>
    /// Initializes a new instance over the given providers.
    /// </summary>
    public StandInDeviceManager(params IDeviceProvider[] providers)
    {
      _providers = new List<IDeviceProvider>(providers);
      foreach (var provider in _providers)
      {
        provider.DeviceDiscovered += OnDeviceDiscovered;
      }
    }

    /// <inheritdoc/>
    protected override IEnumerable<IDeviceProvider> Providers => _providers;
  }
}
