namespace Brimeto.Zenlelix.IO
{
	/// <summary>Result of the clear channel assessment</summary>
	public struct ChannelAssessment
	{
		/// <summary>Frequency in MHz</summary>
		public float  Frequency;
		
		/// <summary>ChannelUsage in the range [0, 1]. 1 means channel is fully Busy, 0 means channel is free.</summary>
		public float  ChannelUsage;
		
		/// <summary>Channel Number (HaLow channel as defined by the IEEE S1G specification)</summary>
		public ushort Channel;

		/// <summary>Bandwidth in MHz</summary>
		public uint   Bandwidth;
		
		/// <summary>Indicates the ranking of the best 4 preferred channels</summary>
		public uint Rank;
	}
}
