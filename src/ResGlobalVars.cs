/*
 * Holds the static state shared by the sequence program, its host and the tests: step flags,
 * interlock inputs, the current step number, and a zero-filled native record holding the step-2
 * timer preset.
 */
using System;
using System.Runtime.InteropServices;
namespace ProConOS_eCLR
{
	// The resource's global variables that UTMATNING reads and writes.
	public static unsafe class ResGlobalVars
	{
		public struct __RVars
		{
			public TimeSpan UTM_STEG_2_TIME;
		}

		public static bool UTM_STEG_RESET;
		public static bool UTM_STEG_STARTAD;
		public static bool UTM_STEG_1;
		public static bool UTM_STEG_2;
		public static bool UTM_STEG_3;
		public static bool UTM_STEG_4;
		public static bool UTM_STEG_5;
		public static bool UTM_STEG_6;
		public static bool UTM_STEG_7;
		public static bool UTM_STEG_8;
		public static bool UTM_STEG_9;
		public static bool UTM_STEG_10;
		public static short UTM_STEG_NR;
		public static bool START_AUTO;
		public static bool SUMMALARM;
		public static bool FYLL_STEG_5;
		public static bool bOKtoFill;
		public static bool IB_1;
		public static bool IOC_1;
		public static bool KAP_STEG_4;
		public static bool CAP_PREPARED;
		public static bool KAP_STEG_STARTAD;
		public static bool IP_1;
		public static bool IP_2;

		/// <summary>
		/// AllocZeroed makes UTM_STEG_2_TIME start at TimeSpan.Zero until a caller sets it through
		/// __R-&gt;UTM_STEG_2_TIME.
		/// </summary>
		public static __RVars* __R = (__RVars*)NativeMemory.AllocZeroed((nuint)sizeof(__RVars));
	}
}
