/*
 * Adapter kinds that an INetworkDevice reports through its AdapterType property.
 */
namespace Brimeto.Zenlelix.IO
{
	public enum NetworkAdapterType
	{
		Ethernet, Wifi, Unknown
	}
}
