using System;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Defines HaLow device abstraction
  /// </summary>
  public abstract class HaLowDevice : IHaLowDevice
  {
    /// <summary>
    /// Initializes a new instance of the HaLowDevice class.
    /// </summary>
    protected HaLowDevice(string name)
    {
      // Going through DeviceInfo turns a name that starts with NUL into "Hidden network", so SSID
      // returns that text as well.
      Info = new DeviceInfo(name);
    }

    /// <inheritdoc/>
    public IDeviceInfo Info { get; }

    /// <inheritdoc/>
    public LinkType LinkType
    {
      get { return LinkType.HaLow; }
    }

    /// <inheritdoc/>
    public event EventHandler<KeyEventArgs> KeyRequested;

    /// <summary>
    /// Invoke the KeyRequested event to request the key.
    /// </summary>
    protected string RequestKey()
    {
      var eventArgs = new KeyEventArgs();
      // With no handler attached, or none that sets Key, the returned key is null.
      KeyRequested?.Invoke(this, eventArgs);
      return eventArgs.Key;
    }

    /// <summary>
    /// Notifies that the connection status has been changed.
    /// </summary>
    public event EventHandler<HaLowConnectionStatusEventArgs> ConnectionStatusChanged;

    /// <summary>
    /// Gets the connection status.
    /// </summary>
    public IHaLowConnectionStatus ConnectionStatus
    {
      get { return _connectionStatus; }
      protected set
      {
        // Equals is called on the current value, so the field must never be null; it starts as a
        // Disconnected status. The event fires only when Equals reports a difference, and it
        // carries the new value.
        if (_connectionStatus.Equals(value))
        {
          return; // no change
        }

        _connectionStatus = value;
        ConnectionStatusChanged?.Invoke(this, new HaLowConnectionStatusEventArgs(value));
      }
    }

    /// <inheritdoc/>
    public abstract UpdateRate ConnectionStatusUpdateRate { get; set; }

    private IHaLowConnectionStatus _connectionStatus = new HaLowConnectionStatus(ConnectionState.Disconnected);

    /// <inheritdoc/>
    public string SSID => Info.Name;

    /// <inheritdoc/>
    public abstract Encryption Encryption { get; }

    /// <inheritdoc/>
    public abstract int Channel { get; }

    /// <inheritdoc/>
    public abstract string MAC { get; }

    /// <inheritdoc/>
    public abstract string DefaultPassword { get; }

    /// <inheritdoc/>
    public async System.Threading.Tasks.Task<bool> ConnectAsync(Func<string> requestKey)
    {
      // Connect runs on a thread-pool thread with a no-op doEvents delegate. The result comes from
      // the status after Connect returns, not from Connect itself.
      await System.Threading.Tasks.Task.Run(() => { Connect(() => { }, requestKey); });
      return ConnectionStatus.ConnectionState == ConnectionState.Connected;
    }

    /// <summary>
    /// Disconnect asynchronously from the device.
    /// </summary>
    /// <returns></returns>
    public async System.Threading.Tasks.Task<bool> DisconnectAsync()
    {
      await System.Threading.Tasks.Task.Run(Disconnect);
      return ConnectionStatus.ConnectionState != ConnectionState.Connected;
    }

    /// <summary>
    /// Reset the device asynchronously.
    /// </summary>
    /// <returns></returns>
    public async System.Threading.Tasks.Task<bool> ResetAsync()
    {
      await System.Threading.Tasks.Task.Run(Reset);
      // True only when the reset leaves the state exactly Disconnected; WrongPassword or any other
      // state gives false.
      return ConnectionStatus.ConnectionState == ConnectionState.Disconnected;
    }

    /// <summary>
    /// Sets the transmit power level of the wifi radio.
    /// </summary>
    /// <param name="power">The new power level.</param>
    public async System.Threading.Tasks.Task<bool> SetTransmitPowerAsync(uint power)
    {
      // Yield hands control back to the caller first, and the synchronous setter runs in the
      // continuation. The result is always true; a failure reaches the caller only as an exception
      // carried by the task.
      await System.Threading.Tasks.Task.Yield();
      SetTransmitPower(power);
      return true;
    }

    /// <summary>
    /// Sets the regulatory domain setting of the wifi radio.
    /// </summary>
    /// <param name="domain">The new regulatory domain.</param>
    public async System.Threading.Tasks.Task<bool> SetRegulatoryDomainAsync(RegulatoryDomain domain)
    {
      await System.Threading.Tasks.Task.Yield();
      SetRegulatoryDomain(domain);
      return true;
    }

    /// <summary>
    /// Clears channel assessment cache for the wifi radio, which is used when a channel
    /// switch occurs.
    /// </summary>
    public async System.Threading.Tasks.Task<bool> ClearChannelAssessmentAsync()
    {
      await System.Threading.Tasks.Task.Yield();
      ClearChannelAssessment();
      return true;
    }

    /// <inheritdoc/>
    public abstract void Connect(ApplicationDoEvents doEventsDelegate, Func<string> requestKey);

    /// <inheritdoc/>
    public abstract void Disconnect();

    /// <inheritdoc/>
    public abstract void Reset();

    /// <summary>
    /// Sets the transmit power level of the HaLow radio.
    /// </summary>
    /// <param name="power">The new power level.</param>
    public abstract void SetTransmitPower(uint power);

    /// <summary>
    /// Sets the regulatory domain setting of the HaLow radio.
    /// </summary>
    /// <param name="domain">The new regulatory domain.</param>
    public abstract void SetRegulatoryDomain(RegulatoryDomain domain);

    /// <summary>
    /// Clears channel assessment cache for the HaLow radio, which is used when a channel
    /// switch occurs.
    /// </summary>
    public abstract void ClearChannelAssessment();
  }
}
