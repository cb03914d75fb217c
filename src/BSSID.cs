/*
 * Holds one access point's signal strength, MAC address and channel.
 */
namespace Brimeto.Zenlelix.IO
{
	public struct BSSID
	{
		public uint   RSSI;
		public string MacAddress;
		public uint   Channel;
	}
}
