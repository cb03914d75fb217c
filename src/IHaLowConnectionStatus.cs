using System.Net;

namespace Brimeto.Zenlelix.IO
{
	/// <summary>Represents connection status of an IHaLowDevice.</summary>
	public interface IHaLowConnectionStatus
	{
		/// <summary>
		/// Mirrors IWifiConnectionStatus field for field, but the two stay separate types.
		/// </summary>
		ConnectionState ConnectionState { get; }

		/// <summary>
		/// IPAddress, Channel and RSSI may have no meaning unless ConnectionState is Connected.
		/// </summary>
		IPAddress IPAddress { get; }

		int Channel { get; }

		uint RSSI { get; }

		/// <summary>
		/// How many bits per second can be transmitted from one station to another.  The uplink rate is the rate at which the subscriber transmits and the
		/// downlink rate is the rate at which the base transmits.
		/// </summary>
		long? BitsPerSecond { get; }
	}
}
