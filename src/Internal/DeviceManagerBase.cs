using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Defines the base of device managers.
  /// </summary>
  public abstract class DeviceManagerBase : IDeviceManager
  {
    /// <summary>
    /// Notifies when a new device was discovered.
    /// </summary>
    public event EventHandler<DeviceDiscoveredEventArgs> DeviceDiscovered;
    
    /// <summary>
    /// Gets the supported link types.
    /// </summary>
    /// <returns></returns>
    public IEnumerable<LinkType> ListSupportedLinkTypes()
    {
      // Providers is read lazily, each time the returned sequence is enumerated.
      return Providers.Select(p => p.LinkType);
    }

    /// <summary>
    /// Determines if the given type is supported.
    /// </summary>
    /// <param name="type">Link type.</param>
    public bool IsSupported(LinkType type)
    {
      return Providers.Any(p => p.LinkType == type);
    }

    /// <summary>
    /// Returns the device provider for the given link type.
    /// </summary>
    /// <returns>The device provider.</returns>
    public IDeviceProvider<TDevice> GetDeviceProvider<TDevice>(LinkType<TDevice> linkType) where TDevice : class, IDevice
    {
      // Link types are compared by reference, because LinkType defines no equality. The result is
      // null when nothing matches; a match that is not IDeviceProvider<TDevice> throws
      // InvalidCastException.
      return (IDeviceProvider<TDevice>) Providers.FirstOrDefault(p => (p.LinkType == linkType));
    }

    /// <summary>
    /// Returns the device provider instance.
    /// </summary>
    /// <returns>The device provider.</returns>
    public IDeviceProvider GetDeviceProvider(LinkType linkType)
    {
      return Providers.FirstOrDefault(p => (p.LinkType == linkType));
    }

    /// <summary>
    /// Returns the collection of known device provider instances.
    /// </summary>
    /// <returns>Collection of known device provider instances.</returns>
    protected abstract IEnumerable<IDeviceProvider> Providers { get; }

    /// <summary>
    /// Handles the forwarding of known device discover events.
    /// </summary>
    /// <param name="sender">Source of the device discover event.</param>
    /// <param name="e">Event data.</param>
    protected void OnDeviceDiscovered(object sender, DeviceDiscoveredEventArgs e)
    {
      // The caller's sender is passed on unchanged, so handlers do not receive this manager as
      // sender.
      DeviceDiscovered?.Invoke(sender, e);
    }

  }
}
