/*
 * Tests that switching a YumaRadioDevice through ISwitchableRadioDevice sets IsActive and raises
 * ActiveStatusChanged carrying the new state.
 */
using System.Collections.Generic;
using Brimeto.Zenlelix.IO.Internal;
using Xunit;

namespace Brimeto.Zenlelix.IO.Tests
{
  public class YumaRadioDeviceTests
  {
    [Fact]
    public void SwitchFlipsTheXBayRadioAndRaisesActiveStatusChanged()
    {
      ISwitchableRadioDevice radio = new YumaRadioDevice("XBay", 4);
      var raised = new List<bool>();
      radio.ActiveStatusChanged += (s, e) => raised.Add(e.ActiveStatus);

      radio.Switch(true);
      Assert.True(radio.IsActive);
      radio.Switch(false);
      Assert.False(radio.IsActive);

      // One event is raised per switch, in call order.
      Assert.Equal(new[] { true, false }, raised);
    }
  }
}
