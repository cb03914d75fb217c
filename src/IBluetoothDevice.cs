using System.Collections.Generic;

namespace Brimeto.Zenlelix.IO
{
	/// <summary>
	/// Address identifies the device, and Ports lists what it offers to connect to.
	/// </summary>
	public interface IBluetoothDevice : IDevice
	{
		/// <summary> Gets the address of the Bluetooth device.</summary>
		/// <returns> The address of the Bluetooth device.</returns>
		string Address { get; }

		/// <summary> Gets or sets whether this device is paired or not. Changes made do not take place until call to Connect.</summary>
		/// <returns> True if device is paired; false otherwise</returns>
		bool IsPaired { get; set; }

		/// <summary> Returns the list of port numbers that can be connected to</summary>
		/// <returns> List of port numbers that can be connected to</returns>
		IList<int> Ports { get; }
	}
}
