using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brimeto.Zenlelix.IO
{
	/// <summary> IDeviceProvider is a generalized interface to handling the interface types defined in this library</summary>
	public interface IDeviceProvider
	{
		/// <summary> Occurs when the list returned by Discover changes, i.e. new device information is available or a device is no longer available.</summary>
		event EventHandler<EventArgs> AdapterChanges;
		
		/// <summary>
		/// The link type this provider serves; GetDevice maps a discovered info back to its device.
		/// </summary>
		LinkType LinkType { get; }
		/// <summary>
		/// Takes an info that came from Discover on this provider.
		/// </summary>
		IDevice  GetDevice(IDeviceInfo deviceInfo);

		/// <summary>Performs synchronous device discovery and returns a list of devices that are visible to the device provider. </summary>
		/// <returns>A synchronous collection of devices that are visible to the device provider.</returns>
		List<IDevice> Discover();

		/// <summary>Performs asynchronous device discovery.</summary>
		/// <returns>An IAsyncResult instance that indicates the status of the discovery operation.</returns>
		IAsyncResult BeginDiscover(AsyncCallback callback);

		/// <summary>Retrieves the asynchronous list of devices that are visible to the device provider.</summary>
		/// <returns>An asynchronous collection of devices that are visible to the device provider.</returns>
		/// <param name="asyncResult">An IAsyncResult instance that is the result of a BeginDiscover operation.</param>
		List<IDevice> EndDiscover(IAsyncResult asyncResult);

		
		/// <summary>Performs asynchronous device discovery and returns a list of devices that are visible to the device provider.</summary>
		/// <returns>An asynchronous collection of devices that are visible to the device provider.</returns>
		Task<List<IDevice>> DiscoverAsync();

		/// <summary> Fires synchronously when a device is discovered.</summary>
		event EventHandler<DeviceDiscoveredEventArgs> DeviceDiscovered;
	}

	/// <summary>
	/// Typed provider, so callers get TDevice with no cast from IDevice.
	/// </summary>
	public interface IDeviceProvider<TDevice> : IDeviceProvider where TDevice : class, IDevice
	{
		/// <summary>
		/// Hides the untyped GetDevice; both should return the same device for one info.
		/// </summary>
		new TDevice GetDevice(IDeviceInfo info);
	}
}
