/*
 * Base for Wi-Fi devices: subclasses implement the blocking Connect and Disconnect and publish
 * state by assigning ConnectionStatus, whose setter raises ConnectionStatusChanged only when
 * Equals reports a change. The async wrappers run those calls on the thread pool and then read the
 * status, so a subclass must update the status before its call returns.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brimeto.Zenlelix.IO.Internal
{
	public abstract class WifiDevice : IWifiDevice
	{
		public abstract UpdateRate ConnectionStatusUpdateRate { get; set; }
		public abstract Encryption Encryption { get; }
		public abstract List<BSSID> BSSIDs { get; }
		public abstract string DefaultPassword { get; }

		public abstract void Connect(ApplicationDoEvents doEventsDelegate, Func<string> requestKey);
		public abstract void Disconnect();

		/// <summary>
		/// Starts as Disconnected so that the setter's Equals call never has a null receiver.
		/// </summary>
		private IWifiConnectionStatus _connectionStatus = new WifiConnectionStatus(ConnectionState.Disconnected);

		protected WifiDevice(string name)
		{
			Info = new DeviceInfo(name);
		}

		public IDeviceInfo Info { get; }
		public LinkType LinkType => LinkType.Wifi;

		public event EventHandler<KeyEventArgs> KeyRequested;

		protected string RequestKey()
		{
			var keyEventArgs = new KeyEventArgs();
			KeyRequested?.Invoke(this, keyEventArgs);
			return keyEventArgs.Key;
		}

		public event EventHandler<WifiConnectionStatusEventArgs> ConnectionStatusChanged;
		public IWifiConnectionStatus ConnectionStatus
		{
			get => _connectionStatus;
			protected set
			{
				if (_connectionStatus.Equals(value)) return;
				_connectionStatus = value;
				ConnectionStatusChanged?.Invoke(this, new WifiConnectionStatusEventArgs(value));
			}
		}

		public string SSID => Info.Name;
		
		public async Task<bool> ConnectAsync(Func<string> requestKey)
		{
			await Task.Run(() => Connect(() => { }, requestKey));
			return ConnectionStatus.ConnectionState == ConnectionState.Connected;
		}

		public async Task<bool> DisconnectAsync()
		{
			await Task.Run(() => Disconnect());
			// Any state other than Connected counts as success, including LinkDown or
			// WrongPassword.
			return ConnectionStatus.ConnectionState != ConnectionState.Connected;
		}
	}
}
