using System;
using System.Collections.Generic;

namespace Brimeto.Zenlelix.IO
{
	/// <summary> Commonly used helper class for simplifying device management</summary>
	public interface IDeviceManager
	{
		/// <summary> Fires synchronously when a device is discovered.</summary>
		event EventHandler<DeviceDiscoveredEventArgs> DeviceDiscovered;
		
		/// <summary> List link-types that can be supported on a given platform</summary>
		/// <returns> List of supported link-types</returns>
		IEnumerable<LinkType> ListSupportedLinkTypes();
		
		/// <summary> Return true if link-types is supported</summary>
		/// <returns> True if link-types is supported</returns>
		bool IsSupported(LinkType type);

		/// <summary> Get Device Provider for the specified link-type</summary>
		/// <returns> Device Provider</returns>
		IDeviceProvider<TDevice> GetDeviceProvider<TDevice>(LinkType<TDevice> linkType) where TDevice : class, IDevice;

		/// <summary> Get Device Provider for any LinkType</summary>
		/// <returns> Device Provider</returns>
		IDeviceProvider GetDeviceProvider(LinkType linkType);
	}
}
