using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brimeto.Zenlelix.IO
{
	/// <summary> IHaLowModuleDevice Interface</summary>
	public interface IHaLowModuleDevice : IDevice
	{
		/// <summary>Gets the SerialNumber.</summary>
		/// <returns>The Serial Number.</returns>
		string SerialNumber { get; }

		/// <summary>Gets the Region.</summary>
		/// <returns>The region.</returns>
		string Region { get; }

		/// <summary>Reset the module.</summary>
		void Reset();

		/// <summary>Reset the module. Returns after the reset is complete.</summary>
		Task<bool> ResetAsync();

		/// <summary>Sets the transmit power. Zero is automatic, 1-3 ( low-medium-high)</summary>
		void SetTransmitPower(uint power);

		/// <summary>Sets the transmit power. Zero is automatic, 1-3 ( low-medium-high). Returns after the transmit power is set.</summary>
		Task<bool> SetTransmitPowerAsync(uint power);

		/// <summary>Sets the Regulatory Domain</summary>
		void SetRegulatoryDomain(RegulatoryDomain domain);

		/// <summary>Sets the Regulatory Domain</summary>
		Task<bool> SetRegulatoryDomainAsync(RegulatoryDomain domain);

		/// <summary>Clear Channel Assessment</summary>
		void ClearChannelAssessment();

		/// <summary>Clear Channel Assessment</summary>
		Task<bool> ClearChannelAssessmentAsync();

		/// <summary>Clear Channel Assessment Result if any. May be available 30-60 seconds after start.</summary>
		List<ChannelAssessment> ClearChannelAssessmentResult { get; }
	}
}
