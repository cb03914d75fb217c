using System.Net;

namespace Brimeto.Zenlelix.IO
{
	/// <summary>Represents connection status of an IWifiDevice.</summary>
	public interface IWifiConnectionStatus
	{
		/// <summary>
		/// Mirrors IHaLowConnectionStatus; a change to one usually needs the same change to the
		/// other.
		/// </summary>
		ConnectionState ConnectionState { get; }

		/// <summary>
		/// IPAddress may be unset while not connected.
		/// </summary>
		IPAddress IPAddress { get; }

		int Channel { get; }

		/// <summary>
		/// Unsigned, so the scale differs from the usual negative dBm values.
		/// </summary>
		uint RSSI { get; }
		
		/// <summary>
		/// How many bits per second can be transmitted from one station to another.  The uplink rate is the rate at which the subscriber transmits and the
		/// downlink rate is the rate at which the base transmits.
		/// </summary>
		long? BitsPerSecond { get; }
	}
}
