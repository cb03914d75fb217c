/*
 * Discovers Bluetooth LE devices from two sources: an advertisement watcher that runs from
 * construction and a device-information watcher that runs once Start is called. Both record
 * devices in the shared CmsDevices list under a lock on that list and match entries by their
 * 48-bit address, so each address is listed once. Advertisements may set the name from
 * manufacturer data, and enumeration fills in DeviceId. Start blocks for up to three seconds
 * waiting for enumeration to complete. CmsDevice holds the address, id and name, and formats the
 * address as twelve hex digits.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Devices.Enumeration;
using Windows.Storage.Streams;

namespace Brimeto.Zenlelix.IO.Internal
{
    public class CmsBleScanner
    {
        public List<CmsDevice> CmsDevices { get; }

        public event System.EventHandler<CmsDevice> DeviceAddedEvent;

        private readonly DeviceWatcher _mDeviceWatcher;
        private readonly BluetoothLEAdvertisementWatcher _mAdvertisementWatcher;
        private readonly System.Threading.ManualResetEvent _mCompleteEvent;
        /// <summary>
        /// Extra pairing and presence properties requested for each enumerated endpoint.
        /// </summary>
        private readonly string[] _additionalProperties = new[] { "System.Devices.Aep.CanPair", "System.Devices.Aep.IsConnected", "System.Devices.Aep.IsPresent", "System.Devices.Aep.IsPaired" };

        public CmsBleScanner ()
        {
            CmsDevices = new List<CmsDevice> ();
            _mCompleteEvent = new System.Threading.ManualResetEvent(false);
            _mDeviceWatcher = DeviceInformation.CreateWatcher("",_additionalProperties, DeviceInformationKind.AssociationEndpoint);
            _mAdvertisementWatcher = new BluetoothLEAdvertisementWatcher();

            _mAdvertisementWatcher.Received += MAdvertisementWatcher_Received;
            // Advertisement scanning starts here rather than in Start, so devices can appear in
            // CmsDevices before Start is ever called.
            _mAdvertisementWatcher.Start();
            _mDeviceWatcher.Added += DeviceAdded;
            _mDeviceWatcher.Updated += DeviceUpdated;
            _mDeviceWatcher.Removed += DeviceRemoved;
            _mDeviceWatcher.EnumerationCompleted += EnumerationCompleted;
            _mDeviceWatcher.Stopped += EnumerationStopped;
        }

        /// <summary>
        /// Ignores any address already listed by either source, so a later advertisement never
        /// renames a device. Otherwise the device is added under the advertised local name, or
        /// under a name built from manufacturer data.
        /// </summary>
        void MAdvertisementWatcher_Received (BluetoothLEAdvertisementWatcher sender, BluetoothLEAdvertisementReceivedEventArgs args)
        {
            var deviceName = args.Advertisement.LocalName;
            lock (CmsDevices) {
                foreach (var device in CmsDevices) {
                    if (device.BluetoothAddress == args.BluetoothAddress) {
                        return;
                    }
                }
                // Only the first entry with this company id whose first little-endian word matches
                // the fixed value is used. Its next word is a serial number, and the remaining
                // bytes are read as UTF-8 text. For example, text "ABC" with serial 42 gives the
                // name "ABC_42".
                foreach (var advMfndata in args.Advertisement.ManufacturerData) {
                    if (advMfndata.CompanyId == 0x3FD) {
                        var dataReader = DataReader.FromBuffer (advMfndata.Data);
                        dataReader.ByteOrder = ByteOrder.LittleEndian;
                        if (dataReader.ReadUInt32 () == 0x01020304) {
                            var serial = dataReader.ReadUInt32 ();
                            var val = new byte[dataReader.UnconsumedBufferLength];
                            dataReader.ReadBytes (val);
                            deviceName = Encoding.UTF8.GetString (val) + "_" + serial;
                            break;
                        }
                    }
                }
                var newDevice = new CmsDevice (args.BluetoothAddress) {
                    ModelName = deviceName
                };
                CmsDevices.Add (newDevice);

                // The delegate is copied to a local so an unsubscribe between the null check and
                // the call cannot leave it null. Handlers run while the list lock is held, which
                // holds up both watchers until they return. This event fires only for devices
                // first seen through advertisements.
                var handler = DeviceAddedEvent;
                if(null != handler)
                {
                    handler(this, newDevice);
                }
            }
        }

        static void EnumerationStopped (DeviceWatcher sender, object args)
        {
            System.Console.WriteLine ("Enumeration stopped!");
        }

        void EnumerationCompleted (DeviceWatcher sender, object args)
        {
            // Releases the wait in Start.
            _mCompleteEvent.Set ();
            System.Console.WriteLine ("Enumeration completed!");
        }

        static void DeviceRemoved (DeviceWatcher sender, DeviceInformationUpdate args)
        {
            System.Console.WriteLine ("Device removed: " + args.Id);
        }

        void DeviceUpdated (DeviceWatcher sender, DeviceInformationUpdate args)
        {
            System.Console.WriteLine ("Device updated: " + args.Id);
        }

        void DeviceAdded (DeviceWatcher sender, DeviceInformation args)
        {
            // Ids without a dash are skipped.
            var idComponents = args.Id.Split ('-');
            if (idComponents.Length < 2) {
                return;
            }

            // The address is taken from the second dash-separated part of the id, which must split
            // into exactly six colon-separated hex parts. Ids of any other shape are skipped. A
            // part that is not hex makes uint.Parse throw.
            var addressStringParts = idComponents [1].Split (':');
            if (addressStringParts.Length != 6) {
                return;
            }

            // Each of the six hex parts is shifted into the result, so the first part ends up in
            // the highest byte. For example, "aa:bb:cc:dd:ee:ff" gives 0xaabbccddeeff, the
            // same number the advertisement watcher reports for that device.
            var bluetoothAddress = addressStringParts.Select (v => uint.Parse (v, System.Globalization.NumberStyles.HexNumber)).Aggregate (0UL, (accumulate, v) => (accumulate << 8) | v);

            // A device already listed, for example from an advertisement, only gets its DeviceId
            // filled in and keeps its name. Devices added here do not raise DeviceAddedEvent.
            lock (CmsDevices) {
                foreach (var device in CmsDevices) {
                    if (device.BluetoothAddress == bluetoothAddress) {
                        device.DeviceId = args.Id;
                        return;
                    }
                }
                var newDevice = new CmsDevice (bluetoothAddress) {
                    ModelName = args.Name,
                    DeviceId = args.Id
                };

                CmsDevices.Add (newDevice);
            }
        }

        /// <summary>
        /// Start scanning for bluetooth devices.
        /// </summary>
        public void Start ()
        {
            // Returns when enumeration completes or after 3000 ms, whichever is first.
            _mDeviceWatcher.Start ();
            _mCompleteEvent.WaitOne (3000);
            // Reset so that a later Start waits again instead of returning at once.
            _mCompleteEvent.Reset ();
        }

        /// <summary>
        /// Stop scanning for bluetooth devices.
        /// </summary>
        public void Stop ()
        {
            // Stops both watchers, including the advertisement watcher that was started in the
            // constructor.
            _mDeviceWatcher.Stop ();
            _mAdvertisementWatcher.Stop ();
        }
    }

    public class CmsDevice
    {
        /// <summary>
        /// Formats the low 48 bits as lowercase hex with no separators, first byte first. For
        /// example, 0xaabbccddeeff gives "aabbccddeeff".
        /// </summary>
        static string BluetoothAddressToString (ulong address)
        {
            var retValue = new System.Text.StringBuilder ();
            retValue.Append (((address >> 40) & 0xff).ToString("x2"));
            retValue.Append (((address >> 32) & 0xff).ToString("x2"));
            retValue.Append (((address >> 24) & 0xff).ToString("x2"));
            retValue.Append (((address >> 16) & 0xff).ToString("x2"));
            retValue.Append (((address >> 8) & 0xff).ToString("x2"));
            retValue.Append (((address >> 0) & 0xff).ToString("x2"));
            return retValue.ToString ();
        }

        public CmsDevice (ulong bluetoothAddress)
        {
            BluetoothAddress = bluetoothAddress;
        }

        public string BluetoothAddressString ()
        {
            return BluetoothAddressToString (BluetoothAddress);
        }

        public string DeviceId { get; set; }

        /// <summary>
        /// Set only in the constructor. Both scanner handlers use it to find existing entries.
        /// </summary>
        public ulong BluetoothAddress { get; }

        public string ModelName { get; set; }
    }
}
