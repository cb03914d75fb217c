using System;
using System.Threading.Tasks;

namespace Brimeto.Zenlelix.IO
{
	/// <summary> HaLow device interface.</summary>
	public interface IHaLowDevice : IDevice
	{
		/// <summary> Fires when host application needs to provide a value for a Key</summary>
		event EventHandler<KeyEventArgs> KeyRequested;

		/// <summary> Fires when the connection status has been changed</summary>
		event EventHandler<HaLowConnectionStatusEventArgs> ConnectionStatusChanged;

		/// <summary> Represents connection status of an IHaLowDevice.</summary>
		IHaLowConnectionStatus ConnectionStatus { get; }

		/// <summary>
		/// Auto or OneHz controls how often ConnectionStatusChanged may fire.
		/// </summary>
		UpdateRate ConnectionStatusUpdateRate {
			get; 
			set;
		}

		/// <summary> Gets the name of the Wi-Fi network that the device is connected to.</summary>
		/// <returns> The SSID of the Wi-Fi network that the device is connected to.</returns>
		string SSID { get; }

		/// <summary> Gets the encryption type of the network the device is connected to.</summary>
		/// <returns> The encryption type of the network the device is connected to.</returns>
		Encryption Encryption { get; }

        /// <summary> Returns the channel of wifi network the device is connected to.</summary>
        int Channel { get; }

		/// <summary> Gets MAC Address</summary>
		string MAC { get; }

		/// <summary>
		/// Password used when the host gives no key of its own.
		/// </summary>
		string DefaultPassword { get; }

		/// <summary> Automatically connect to the network's service set identifier (SSID) by using the specified profile and authentication.</summary>
		void Connect(ApplicationDoEvents doEventsDelegate, Func<string> requestKey);
		
		/// <summary> Connects asynchronously to a Wi-Fi network.</summary>
		/// <param name="requestKey">called back by the wifi driver for the SSID key, (passphrase for WPA2 based network, key for WEP based network or type Disconnect to stop connecting. </param>
		Task<bool> ConnectAsync(Func<string> requestKey);

		/// <summary> Disconnect from Wi-Fi.</summary>
		void Disconnect();

		/// <summary> Disconnects asynchronously from a Wi-Fi network.</summary>
		Task<bool> DisconnectAsync();
	}
}
