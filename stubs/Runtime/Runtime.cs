// Stand-in for the PLC runtime's types that UtmSequence uses: its PROGRAM and FUNCTION_BLOCK
// attributes, its ControlStateBlock, and the IEC 61131-3 on-delay timer TON of its library.
using System;
using System.Diagnostics;

namespace ProConOS
{
	[AttributeUsage(AttributeTargets.Class)]
	public class PROGRAMAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class FUNCTION_BLOCKAttribute : Attribute
	{
	}
}

namespace ProConOS_eCLR
{
	public struct ControlStateBlock
	{
	}
}

namespace System.Iec61131Lib
{
	/// <summary>
	/// On-delay timer: Q is true once IN has stayed true for PT or longer; IN false clears it.
	/// </summary>
	public struct TON
	{
		public bool IN;
		public TimeSpan PT;
		public bool Q;
		private bool timing;
		private long start;

		public void __Init()
		{
			this = default;
		}

		public void __Process()
		{
			if(!IN)
			{
				timing = false;
				Q = false;
				return;
			}
			if(!timing)
			{
				timing = true;
				start = Stopwatch.GetTimestamp();
			}
			Q = Stopwatch.GetElapsedTime(start) >= PT;
		}
	}
}
