/*
 * Runs a latched step sequence on shared global flags once per call to __Process. A reset request
 * first clears every UTM_STEG flag and sets UTM_STEG_NR to 0. The body then starts step 1 when a
 * combined start condition holds. A TON timer moves the sequence from step 1 to step 2. Input IP_1
 * ends step 2 and clears UTM_STEG_STARTAD, so a new cycle can start. All state lives in
 * ResGlobalVars, apart from the timer instances and per-scan scratch values.
 */
using System;
using ProConOS;
using ProConOS_eCLR;
using System.Iec61131Lib;
using System.Reflection;
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
namespace ProConOS_eCLR
{
	// PROGRAM UTMATNING/Task_utmatning
	[PROGRAM]
	public class UtmSequence
	{
		[FUNCTION_BLOCK]
		public TON STEG1_TON;
		[FUNCTION_BLOCK]
		public TON STEG2_TON;
		public Boolean UTMATNING__40;
		public Boolean UTMATNING__44;
		public Boolean UTMATNING__110;

		public ProConOS_eCLR.ControlStateBlock ControlState;

		/// <summary>
		/// Scratch results for one scan, written before they are read on every call to __Process,
		/// so their values never carry a meaning across scans.
		/// </summary>
		public bool __temp_1;
		public bool __temp_2;
		public bool __temp_3;
		public bool __temp_4;
		public bool __temp_5;
		public bool __temp_6;
		public bool __temp_7;
		public bool __temp_8;
		public bool __temp_9;
		public bool __temp_10;
		
		/// <summary>
		/// Calls __Init on both TON instances, while __RInit and rctor have empty bodies.
		/// </summary>
		public void __Init() // PROGRAM UTMATNING/Task_utmatning
		{
			STEG1_TON.__Init();
			STEG2_TON.__Init();
		}

		public void __RInit() // PROGRAM UTMATNING/Task_utmatning
		{
		}

		public void rctor() // PROGRAM UTMATNING/Task_utmatning
		{
		}

		public unsafe void __Process() // PROGRAM UTMATNING/Task_utmatning
		{
			// UTM_STEG_RESET is read once, so every reset branch below sees the same value for
			// this scan.
			__temp_1 = ResGlobalVars.UTM_STEG_RESET; // UTMATNING/Task_utmatning

			#region UTM_STEG_RESET /* RESET */
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_STARTAD = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_1 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_2 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_3 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_4 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_5 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_6 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_7 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_8 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_9 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_1) // RESET
			{
				ResGlobalVars.UTM_STEG_10 = false; // UTMATNING/Task_utmatning
			}

			UTMATNING__40 = __temp_1; // UTMATNING/Task_utmatning
			if(UTMATNING__40) // UTMATNING/Task_utmatning
			{
				ResGlobalVars.UTM_STEG_NR = 0; // UTMATNING/Task_utmatning
			}
			#endregion UTM_STEG_RESET /* RESET */

			#region BODY
			// The reset region runs before this, so a reset scan clears UTM_STEG_STARTAD, and the
			// start check can then fire in that same scan if its other inputs hold.
			__temp_2 = ResGlobalVars.START_AUTO & !ResGlobalVars.SUMMALARM; // UTMATNING/Task_utmatning
			__temp_3 = ResGlobalVars.FYLL_STEG_5 | ResGlobalVars.bOKtoFill; // UTMATNING/Task_utmatning
			__temp_4 = __temp_2 & __temp_3; // UTMATNING/Task_utmatning
			// Requiring UTM_STEG_STARTAD to be false stops a running sequence from restarting
			// until step 2 ends or a reset clears it.
			__temp_5 = ResGlobalVars.IB_1 & ResGlobalVars.IOC_1 & !ResGlobalVars.UTM_STEG_STARTAD; // UTMATNING/Task_utmatning
			__temp_6 = __temp_4 & __temp_5; // UTMATNING/Task_utmatning
			// Because & binds tighter than |, this is (KAP_STEG_4 & CAP_PREPARED) |
			// !KAP_STEG_STARTAD. For example, KAP_STEG_STARTAD false gives true whatever the other
			// two flags are.
			__temp_7 = ResGlobalVars.KAP_STEG_4 & ResGlobalVars.CAP_PREPARED | !ResGlobalVars.KAP_STEG_STARTAD; // UTMATNING/Task_utmatning
			__temp_8 = __temp_6 & __temp_7; // UTMATNING/Task_utmatning
			#region __temp_8 /* INITIALIZE_RESETABLE_BUILD_IN_VARIABLES */
			if(__temp_8) // INITIALIZE_RESETABLE_BUILD_IN_VARIABLES
			{
				ResGlobalVars.UTM_STEG_STARTAD = true; // UTMATNING/Task_utmatning
			}
			if(__temp_8) // INITIALIZE_RESETABLE_BUILD_IN_VARIABLES
			{
				ResGlobalVars.UTM_STEG_1 = true; // UTMATNING/Task_utmatning
			}
			#endregion __temp_8 /* END INITIALIZE_RESETABLE_BUILD_VARIABLES */
			UTMATNING__44 = __temp_8; // UTMATNING/Task_utmatning
			if(UTMATNING__44) // UTMATNING/Task_utmatning
			{
				ResGlobalVars.UTM_STEG_NR = 1; // UTMATNING/Task_utmatning
			}
			// UTM_STEG_1 may have been set just above, so the timer can begin timing in the same
			// scan that step 1 starts. Q turns true only after IN has stayed true for PT.
			STEG2_TON.IN = ResGlobalVars.UTM_STEG_1 & ResGlobalVars.IP_2; // UTMATNING/Task_utmatning
			STEG2_TON.PT = ResGlobalVars.__R->UTM_STEG_2_TIME; // UTMATNING/Task_utmatning
			STEG2_TON.__Process(); // UTMATNING/Task_utmatning
			__temp_9 = STEG2_TON.Q; // UTMATNING/Task_utmatning
			#region __temp_9 /* INITIALIZE_RESETABLE_BUILD_IN_VARIABLES */
			if(__temp_9) // INITIALIZE_RESETABLE_BUILD_IN_VARIABLES
			{
				ResGlobalVars.UTM_STEG_2 = true; // UTMATNING/Task_utmatning
			}
			if(__temp_9) // INITIALIZE_RESETABLE_BUILD_IN_VARIABLES
			{
				// Clearing step 1 drops IN on the next scan, which resets the timer, while
				// UTM_STEG_2 stays latched.
				ResGlobalVars.UTM_STEG_1 = false; // UTMATNING/Task_utmatning
			}
			#endregion __temp_9 /* END INITIALIZE_RESETABLE_BUILD_VARIABLES */
			if(STEG2_TON.Q) // UTMATNING/Task_utmatning
			{
				ResGlobalVars.UTM_STEG_NR = 2; // UTMATNING/Task_utmatning
			}
			// Step 2 ends on IP_1 with no timer, and UTM_STEG_STARTAD is cleared so the start
			// condition can succeed again.
			__temp_10 = ResGlobalVars.UTM_STEG_2 & ResGlobalVars.IP_1; // UTMATNING/Task_utmatning
			#region __temp_10 /* INITIALIZE_RESETABLE_BUILD_IN_VARIABLES */
			if(__temp_10) // INITIALIZE_RESETABLE_BUILD_IN_VARIABLES
			{
				ResGlobalVars.UTM_STEG_2 = false; // UTMATNING/Task_utmatning
			}
			if(__temp_10) // INITIALIZE_RESETABLE_BUILD_IN_VARIABLES
			{
				ResGlobalVars.UTM_STEG_STARTAD = false; // UTMATNING/Task_utmatning
			}
			#endregion __temp_10 /* END INITIALIZE_RESETABLE_BUILD_VARIABLES */
			UTMATNING__110 = __temp_10; // UTMATNING/Task_utmatning
			if(UTMATNING__110) // UTMATNING/Task_utmatning
			{
				ResGlobalVars.UTM_STEG_NR = 2; // UTMATNING/Task_utmatning
			}
			#endregion BODY /* BODY */
		}
	}
}
