namespace Brimeto.Zenlelix.IO
{
	/// <summary> Interface for a device, such as a radio or GPS receiver with its own Bluetooth stack.</summary>
	public interface IDevice
	{
		/// <summary> Device information</summary>
		/// <returns> Device information</returns>
		IDeviceInfo Info { get; }

		/// <summary> Gets the link type for this device</summary>
		/// <returns> The link type for this device</returns>
		LinkType LinkType { get; }
	}
}
