using System;
using System.Collections.Generic;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Defines Brimeto HaLow Wi-Fi radio module
  /// </summary>
  public abstract class HaLowModuleDevice : IHaLowModuleDevice
  {
    /// <summary>
    /// Initializes a new instance of the HaLowModuleDevice class.
    /// </summary>
    protected HaLowModuleDevice(string name)
    {
      // A name starting with NUL becomes "Hidden network" inside DeviceInfo.
      Info = new DeviceInfo(name);
    }

    /// <inheritdoc/>
    public IDeviceInfo Info { get; }

    /// <inheritdoc/>
    public LinkType LinkType
    {
      get { return LinkType.HaLowModule; }
    }

    /// <inheritdoc/>
    public abstract string SerialNumber { get; }

    /// <inheritdoc/>
    public abstract string Region { get; }

    private IHaLowConnectionStatus _connectionStatus = new HaLowConnectionStatus(ConnectionState.Disconnected);

    /// <summary>
    /// Reset the device asynchronously.
    /// </summary>
    /// <returns></returns>
    public async System.Threading.Tasks.Task<bool> ResetAsync()
    {
      // Reset runs on a thread-pool thread. The result is always true, so a failure shows up only
      // as an exception through the task.
      await System.Threading.Tasks.Task.Run(Reset);
      return true;
    }

    /// <summary>
    /// Sets the transmit power level of the HaLow Radio.
    /// </summary>
    /// <param name="power">The new power level.</param>
    public async System.Threading.Tasks.Task<bool> SetTransmitPowerAsync(uint power)
    {
      // Yield returns control to the caller before the synchronous setter runs. The true result
      // says nothing about the setter's outcome.
      await System.Threading.Tasks.Task.Yield();
      SetTransmitPower(power);
      return true;
    }

    /// <summary>
    /// Sets the regulatory domain setting of the HaLow Radio.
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
    public abstract void Reset();

    /// <inheritdoc/>
    public abstract void SetTransmitPower(uint power);

    /// <inheritdoc/>
    public abstract void SetRegulatoryDomain(RegulatoryDomain domain);

    /// <inheritdoc/>
    public abstract void ClearChannelAssessment();

    /// <inheritdoc/>
    public abstract List<ChannelAssessment> ClearChannelAssessmentResult { get; }
  }
}
