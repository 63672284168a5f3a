/*
 * Drives UtmSequence one task cycle at a time: each test sets inputs in ResGlobalVars, calls
 * __Process, and checks the step flags and UTM_STEG_NR it leaves. The constructor resets the
 * shared static state and calls __Init before every test. The helpers chain, with ToStep2 calling
 * Start, to reach step 1 or 2 and assert each step on the way.
 */
using System;
using ProConOS_eCLR;
using Xunit;

namespace ProConOS_eCLR.Tests
{
	public unsafe class UtmSequenceTests
	{
		private readonly UtmSequence program = new UtmSequence();

		public UtmSequenceTests()
		{
			// xUnit builds a new instance per test, but static fields keep their values, so every
			// non-pointer field is set to its type's default (false or 0). __R is skipped because
			// it is a pointer, and its record is cleared through it instead.
			foreach(var field in typeof(ResGlobalVars).GetFields())
			{
				if(!field.FieldType.IsPointer)
				{
					field.SetValue(null, Activator.CreateInstance(field.FieldType));
				}
			}
			*ResGlobalVars.__R = default;
			program.__Init();
		}

		/// <summary>
		/// SUMMALARM and the capping flags stay false from the reset, so these four inputs alone
		/// let the next cycle start.
		/// </summary>
		private static void AllowStart()
		{
			ResGlobalVars.START_AUTO = true;
			ResGlobalVars.bOKtoFill = true;
			ResGlobalVars.IB_1 = true;
			ResGlobalVars.IOC_1 = true;
		}

		private void Start()
		{
			AllowStart();
			program.__Process();
			Assert.Equal(1, ResGlobalVars.UTM_STEG_NR);
		}

		private void ToStep2()
		{
			Start();
			ResGlobalVars.IP_2 = true;
			program.__Process();
			Assert.Equal(2, ResGlobalVars.UTM_STEG_NR);
		}

		[Fact]
		public void StartsStep1WhenInterlocksAllow()
		{
			AllowStart();
			ResGlobalVars.SUMMALARM = true;
			program.__Process();
			Assert.False(ResGlobalVars.UTM_STEG_STARTAD);
			ResGlobalVars.SUMMALARM = false;
			program.__Process();
			Assert.True(ResGlobalVars.UTM_STEG_STARTAD);
			Assert.True(ResGlobalVars.UTM_STEG_1);
			Assert.Equal(1, ResGlobalVars.UTM_STEG_NR);
		}

		[Fact]
		public void AdvancesToStep2OnceIP2HeldForPreset()
		{
			// A one-hour preset cannot elapse during the test, so IP_2 alone leaves step 1 active;
			// setting it to zero lets the next cycle move to step 2.
			ResGlobalVars.__R->UTM_STEG_2_TIME = TimeSpan.FromHours(1);
			Start();
			ResGlobalVars.IP_2 = true;
			program.__Process();
			Assert.True(ResGlobalVars.UTM_STEG_1);
			Assert.Equal(1, ResGlobalVars.UTM_STEG_NR);
			ResGlobalVars.__R->UTM_STEG_2_TIME = TimeSpan.Zero;
			program.__Process();
			Assert.True(ResGlobalVars.UTM_STEG_2);
			Assert.False(ResGlobalVars.UTM_STEG_1);
			Assert.Equal(2, ResGlobalVars.UTM_STEG_NR);
		}

		[Fact]
		public void EndsFromStep2OnIP1()
		{
			ToStep2();
			ResGlobalVars.START_AUTO = false;
			ResGlobalVars.IP_2 = false;
			ResGlobalVars.IP_1 = true;
			program.__Process();
			Assert.False(ResGlobalVars.UTM_STEG_2);
			Assert.False(ResGlobalVars.UTM_STEG_STARTAD);
			// The step number keeps its last value when the sequence ends; only the reset case
			// expects 0.
			Assert.Equal(2, ResGlobalVars.UTM_STEG_NR);
		}

		[Fact]
		public void ResetClearsSequence()
		{
			ToStep2();
			ResGlobalVars.START_AUTO = false;
			ResGlobalVars.UTM_STEG_10 = true;
			ResGlobalVars.UTM_STEG_RESET = true;
			program.__Process();
			Assert.False(ResGlobalVars.UTM_STEG_STARTAD);
			Assert.False(ResGlobalVars.UTM_STEG_2);
			Assert.False(ResGlobalVars.UTM_STEG_10);
			Assert.Equal(0, ResGlobalVars.UTM_STEG_NR);
		}

		[Fact]
		public void CappingStartedAllowsStartOnlyAtStep4WithCapPrepared()
		{
			AllowStart();
			ResGlobalVars.KAP_STEG_STARTAD = true;
			ResGlobalVars.CAP_PREPARED = true;
			program.__Process();
			Assert.False(ResGlobalVars.UTM_STEG_STARTAD);
			ResGlobalVars.KAP_STEG_4 = true;
			program.__Process();
			Assert.True(ResGlobalVars.UTM_STEG_STARTAD);
		}

		[Fact]
		public void RunningSequenceIsNotRestarted()
		{
			ToStep2();
			ResGlobalVars.IP_2 = false;
			program.__Process();
			Assert.False(ResGlobalVars.UTM_STEG_1);
			Assert.Equal(2, ResGlobalVars.UTM_STEG_NR);
		}

		[Fact]
		public void ResetAndStartInSameCycleLeaveItStarted()
		{
			ResGlobalVars.UTM_STEG_RESET = true;
			Start();
			Assert.True(ResGlobalVars.UTM_STEG_STARTAD);
			Assert.True(ResGlobalVars.UTM_STEG_1);
		}
	}
}
