using System;
using System.Runtime.InteropServices;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Brimeto RT71-G radio module
  /// </summary>
  internal static class BrimetoRt71GApi
  {
    /// <summary>
    /// Values count up from 0 in declaration order. Only SUCCESS (0) is treated as a good result by
    /// the calls below.
    /// </summary>
    internal enum BRIMETO_ERROR_CODE
    {
      BRIMETO_ERROR_SUCCESS = 0,               //No errors, all is well.
      BRIMETO_ERROR_SERVICE_NOT_READY,         //Service not ready, try again later.
      BRIMETO_ERROR_BIOS_NOT_SUPPORTED,        //Not Supported BIOS, please update BIOS version to the recommended version.
      BRIMETO_ERROR_INVALID_PARAMETER,         //Incorrect input argument value used.
      BRIMETO_ERROR_UNEXPECTED,                //Unexpected error condition.
      BRIMETO_ERROR_DEVICE_FAILED              //Failed to detect, or resolve the device status.
    }
    [DllImport("Yuma2Api.dll", EntryPoint = "QueryXBayStatus")]
    private static extern BRIMETO_ERROR_CODE QueryXBayStatus(out byte byteStatus);

    [DllImport("Yuma2Api.dll", EntryPoint = "SetXBayStatus")]
    private static extern BRIMETO_ERROR_CODE SetXBayStatus(byte byteStatus);

    /// <summary>
    /// Determines whether the installed version of windows is running on a yuma2.
    /// </summary>
    internal static bool IsRunningOnYuma2()
    {
      // Any exception is reported as not running on this hardware instead of being passed on,
      // including failure to load the DLL or find its entry point.
      try
      {
        byte byteStatus;
        return QueryXBayStatus(out byteStatus) == BRIMETO_ERROR_CODE.BRIMETO_ERROR_SUCCESS;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Determines whether the radio is on
    /// </summary>
    internal static bool IsRadioOn()
    {
      try
      {
        byte byteStatus;
        // The radio counts as on only when the query succeeds and the status byte is exactly 0x01;
        // any other byte reads as off.
        return QueryXBayStatus(out byteStatus) == BRIMETO_ERROR_CODE.BRIMETO_ERROR_SUCCESS && byteStatus == 0x01;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Activate or deactivate the radio
    /// </summary>
    internal static bool ActivateRadio(bool active)
    {
      try
      {
        // Writes 0x01 to switch on and 0x00 to switch off. An error code and an exception both
        // come back as false, so false does not say which one happened.
        return SetXBayStatus((byte) (active ? 0x01 : 0x00)) == BRIMETO_ERROR_CODE.BRIMETO_ERROR_SUCCESS;
      }
      catch (Exception)
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Brimeto Yuma radio module
  /// </summary>
  internal class YumaRadioDevice : ISwitchableRadioDevice
  {
    /// <summary>
    /// Initializes a new instance of the YumaRadioDevice class.
    /// </summary>
    public YumaRadioDevice(string name, int port)
    {
      Port = port;
      Info = new DeviceInfo(name);
    }

    /// <inheritdoc/>
    public IDeviceInfo Info { get; private set; }

    /// <inheritdoc/>
    public LinkType LinkType
    {
      get
      {
        return LinkType.Radio;
      }
    }

    /// <inheritdoc/>
    public override string ToString()
    {
      return string.Format("Name: {0} Port: {1}", Info.Name, Port);
    }

    /// <summary>
    /// Gets the port of the radio.
    /// </summary>
    public int Port { get; private set; }

    /// <summary>
    /// Returns whether or not the radio is currently active or not.
    /// </summary>
    public bool IsActiv()
    {
      // The hardware is queried on every call; nothing is cached.
      return BrimetoRt71GApi.IsRadioOn();
    }

    /// <summary>
    /// Activates or deactivates the radio.
    /// </summary>
    public bool Active(bool active)
    {
      return BrimetoRt71GApi.ActivateRadio(active);
    }

    /// <inheritdoc/>
    public event EventHandler<ActiveStatusEventArgs> ActiveStatusChanged;

    /// <inheritdoc/>
    public bool IsActive => IsActiv();

    /// <inheritdoc/>
    public void Switch(bool activ)
    {
      if (Active(activ))
      {
        ActiveStatusChanged?.Invoke(this, new ActiveStatusEventArgs(activ));
      }
    }
  }
}
