using System;
using System.Net;

namespace Brimeto.Zenlelix.IO.Internal
{
  /// <summary>
  /// Defines abstract connection status
  /// </summary>
  public class HaLowConnectionStatus : IHaLowConnectionStatus
  {
    /// <summary>
    /// Initializes a new instance of the HaLowConnectionStatus class for the specified state that is not Connected.
    /// </summary>
    public HaLowConnectionStatus(ConnectionState state)
    {
      // Connected is refused here because this overload has no address, channel or signal values
      // to report; a connected status must use the full constructor.
      if (state == ConnectionState.Connected)
      {
        throw new ArgumentException("Use HaLowConnectionStatus(IPAddress,int) if connected");
      }

      ConnectionState = state;
      // Placeholders for the not-connected case are IPAddress.None, channel 0 and RSSI 0.
      // BitsPerSecond stays null, so ToString prints an empty BPS field.
      IPAddress = IPAddress.None;
      Channel = 0;
      RSSI = 0;
    }

    /// <summary>
    /// Initializes a new instance of the HaLowConnectionStatus class.
    /// </summary>
    /// <param name="ipAddress">IP Address</param>
    /// <param name="channel">Frequency channel number</param>
    /// <param name="rssi">signal level</param>
    /// <param name="bitsPerSecond">Connection speed in bits/second</param>
    public HaLowConnectionStatus(ConnectionState state, IPAddress ipAddress, int channel, uint rssi, long bitsPerSecond)
    {
      // Any state is accepted here, including non-connected ones, and BitsPerSecond is always set.
      // ipAddress is stored as given, with no null check.
      ConnectionState = state;
      BitsPerSecond = bitsPerSecond;
      IPAddress = ipAddress;
      Channel = channel;
      RSSI = rssi;
    }

    /// <summary>
    /// Gets connection state.
    /// </summary>
    /// <value>Connection state.</value>
    public ConnectionState ConnectionState { get; }

    /// <summary>
    /// Gets the ip address of the connected station.
    /// </summary>
    /// <value>The ip address.</value>
    public IPAddress IPAddress { get; }

    /// <summary>
    /// Gets the frequency channel.
    /// </summary>
    /// <value>The frequency channel.</value>
    public int Channel { get; }

    /// <summary>
    /// Gets the RSSI level.
    /// </summary>
    /// <value>The RSSI level.</value>
    public uint RSSI { get; }

    /// <summary>
    /// Gets connection speed in bits per second.
    /// </summary>
    /// <value>Bits per second</value>
    public long? BitsPerSecond { get; }

    /// <summary>
    /// Determines whether the object is a <see cref="HaLowConnectionStatus"/> with the same values.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is HaLowConnectionStatus other
        && ConnectionState == other.ConnectionState
        && Equals(IPAddress, other.IPAddress)
        && Channel == other.Channel
        && RSSI == other.RSSI
        && BitsPerSecond == other.BitsPerSecond;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      return HashCode.Combine(ConnectionState, IPAddress, Channel, RSSI, BitsPerSecond);
    }

    /// <summary>
    /// Returns the string describing current state.
    /// </summary>
    /// <returns>A <see cref="System.String"/> that represents the current <see cref="HaLowConnectionStatus"/>.</returns>
    public override string ToString()
    {
      return $"State:{ConnectionState} Address:{IPAddress} Channel:{Channel} RSSI:{RSSI} BPS:{BitsPerSecond}";
    }
  }
}
