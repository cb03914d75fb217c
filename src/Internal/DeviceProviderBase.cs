using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Brimeto.Zenlelix.Common;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Defines base station devices.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "prototype code")]
  public abstract class DeviceProviderBase : IDeviceProvider
  {
    [SuppressMessage("FXCop", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "prototype code")]
    public abstract LinkType LinkType { get; }

    #region IDeviceProvider implementation

    /// <summary>
    /// Notifies when a new base station was discovered.
    /// </summary>
    public event EventHandler<DeviceDiscoveredEventArgs> DeviceDiscovered;

    /// <summary>
    /// Invoke the device discovery event with the given device.
    /// </summary>
    /// <param name="newDevice">Device.</param>
    protected void OnDiscoverDevice(IDevice newDevice)
    {
      if (newDevice == null)
        return;

      // Devices are keyed by name. A second device with the same name is dropped and raises no
      // event, even if its other details differ.
      lock (_devices)
      {
        if (_devices.Any(device => device.Info.Name == newDevice.Info.Name))
        { // existing device
          return;
        }

        _devices.Add(newDevice);
      }

      DeviceDiscovered?.Invoke(this, new DeviceDiscoveredEventArgs(newDevice.Info));
    }

    /// <summary>
    /// Notifies that the list of connected base station has changed.
    /// </summary>
    public event EventHandler<EventArgs> AdapterChanges;

    /// <summary>
    /// Invoke the discovered devices changed event.
    /// </summary>
    protected void OnAdpaterChanges()
    {
      AdapterChanges?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Returns the corresponding known device.
    /// </summary>
    /// <param name="deviceInfo">Device info.</param>
    /// <returns>Base station.</returns>
    public IDevice GetDevice(IDeviceInfo deviceInfo)
    {
      // Info is compared by reference, so only the exact IDeviceInfo object from a discovered
      // device matches. A new DeviceInfo with the same name does not match.
      lock (_devices)
        return _devices.FirstOrDefault(d => (d.Info == deviceInfo));
    }

    /// <summary>
    /// Discovers devices syncrhronously.
    /// </summary>
    /// <returns>List of discovered devices.</returns>
    public List<IDevice> Discover()
    {
      lock (_devices)
        _devices.Clear();

      DiscoverInternal();

      // A copy of the internal list is returned, so the next discovery leaves it as it is.
      lock (_devices)
        return _devices.ToList();
    }

    /// <summary>
    /// Initiates device discovery to run asynchronously.
    /// </summary>
    /// <returns>IAsyncResult object.</returns>
    /// <param name="callback">Method to call when asynchronous operation is complete.</param>
    [SuppressMessage("FXCop", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "begin", Justification = "prototype code")]
    public IAsyncResult BeginDiscover(AsyncCallback callback)
    {
      // The list is cleared now, and Discover clears it again when it runs.
      lock (_devices)
        _devices.Clear();
      return AsyncHelper.BeginMethod<List<IDevice>>(Discover, callback, null);
    }

    /// <summary>
    /// Ends the asynchronous device discovery.
    /// </summary>
    /// <param name="asyncResult">AysncResult object returned from BeginDiscover.</param>
    /// <returns>List of discovered devices.</returns>
    public List<IDevice> EndDiscover(IAsyncResult asyncResult)
    {
      return AsyncHelper.EndMethod<List<IDevice>>(asyncResult);
    }
    
    /// <summary>
    /// Discovers devices asynchronously.
    /// </summary>
    /// <returns>Task object</returns>
    public System.Threading.Tasks.Task<List<IDevice>> DiscoverAsync()
    {
      lock (_devices)
        _devices.Clear();
      // The task is created cold and started explicitly. It returns a copy of the internal list.
      System.Threading.Tasks.Task<List<IDevice>> task = new System.Threading.Tasks.Task<List<IDevice>>(() =>
      {
      DiscoverInternal();
        lock (_devices)
          return _devices.ToList();
      });
      task.Start();
      return task;
    }

    #endregion
    
    /// <summary>
    /// Discover devices.
    /// </summary>
    protected abstract void DiscoverInternal();

    private readonly List<IDevice> _devices = new List<IDevice>();

  }
}
