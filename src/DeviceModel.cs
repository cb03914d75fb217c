/*
 * Defines a device model enum with the single member Unknown.
 */
namespace Brimeto.Zenlelix.IO
{
    public enum DeviceModel
    {
        /// <summary>
        /// Zero is the enum default, so unset values read as Unknown.
        /// </summary>
        Unknown = 0,
    }
}
