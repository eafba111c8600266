/*
 * Configures timers and counters on a LabJack device through the UD driver for the handle and
 * device type given to the constructor. Each step queues requests with AddRequest, runs them all
 * with GoOne, then calls GetResult once for each request. The results go into a discarded dummy
 * value. setConfig runs pin and counter setup, then the timer clock, then the timer modes, in that
 * order. It rethrows any exception as a plain Exception whose message names the stage.
 */
using System;

namespace MiraTix
{
	/// <summary>
	/// Summary description for TimerCounter.
	/// </summary>
	public class TimerCounter
	{
		/// <summary>
		/// Every LJUD call uses this handle; deviceType is only compared against UE9 to decide
		/// whether a pin offset is sent.
		/// </summary>
		private int ljHandle;
		private int deviceType;

		public TimerCounter(int ljHandle, int deviceType)
		{
			this.ljHandle = ljHandle;
			this.deviceType = deviceType;
		}

		/// <summary>
		/// timerMode and timerValue must each hold at least numTimers elements. The wrapping keeps
		/// the original exception only as text from e.ToString(), not as InnerException.
		/// </summary>
		public void setConfig(int numTimers, Boolean[] counterEnable, int pinOffset, int timerClockBase, int timerClockDivisor, int[] timerMode, int[] timerValue)
		{
			try
			{
				timerCounterConfig(numTimers, counterEnable, pinOffset);
			}
			catch(Exception e)
			{
				throw new Exception("Timer/Counter Config error: " + e.ToString());
			}		

			try
			{
				timerClock(timerClockBase, timerClockDivisor);
			}
			catch(Exception e)
			{
				throw new Exception("Timer Clock error: " + e.ToString());
			}

			try
			{
				this.timerMode(numTimers, timerMode, timerValue);
			}
			catch(Exception e)
			{
				throw new Exception("Timer mode error: " + e.ToString());
			}		
		}

		public void timerCounterConfig(int numTimers, Boolean[] counterEnable, int pinOffset)
		{
			double dummy = 0;
			int i;
			
			// UE9 devices get no pin offset request. The same test guards the matching GetResult
			// below, so requests and results stay paired.
			if(deviceType != (int)LabJack.LabJackUD.LJUD.DEVICE.UE9)
			{
				//Configure the timer/counter pin offset.
				LabJack.LabJackUD.LJUD.AddRequest(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET, pinOffset, 0, 0);
			}

			//Configure LabJack to number of timers. Timers will be 0 (starting address) to numTimers-1
			LabJack.LabJackUD.LJUD.AddRequest(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.NUMBER_TIMERS_ENABLED, numTimers, 0, 0);

			//Configure counters.
			for(i=0; i<counterEnable.Length; i++)
			{
				//Channel is the counter number.
				LabJack.LabJackUD.LJUD.AddRequest(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_ENABLE, i, Convert.ToInt32(counterEnable[i]), 0, 0);
			}

			// GoOne sends every request queued since the last execution on this handle in one
			// pass, so the GetResult calls below only read stored results.
			LabJack.LabJackUD.LJUD.GoOne(this.ljHandle);    //All the expected responses should be received.
			if(deviceType != (int)LabJack.LabJackUD.LJUD.DEVICE.UE9)
			{
				LabJack.LabJackUD.LJUD.GetResult(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET, ref dummy);
			}
			LabJack.LabJackUD.LJUD.GetResult(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.NUMBER_TIMERS_ENABLED, ref dummy);
			// One result per counterEnable element, matching the queue loop. For example, {true,
			// false} queued channel 0 with 1 and channel 1 with 0.
			for(i=0; i<counterEnable.Length; i++)
			{
				LabJack.LabJackUD.LJUD.GetResult(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_ENABLE, (LabJack.LabJackUD.LJUD.CHANNEL)i, ref dummy);
			}
		}

		/// <summary>
		/// Queues the clock base and divisor together, runs them with GoOne, then reads both
		/// results in turn.
		/// </summary>
		public void timerClock(int timerClockBase, int timerClockDivisor)
		{
			double dummy = 0;

			LabJack.LabJackUD.LJUD.AddRequest(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, timerClockBase, 0, 0);
			LabJack.LabJackUD.LJUD.AddRequest(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_DIVISOR, timerClockDivisor, 0, 0);

			LabJack.LabJackUD.LJUD.GoOne(this.ljHandle);    //All the expected responses should be received.

			LabJack.LabJackUD.LJUD.GetResult(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, ref dummy);
			LabJack.LabJackUD.LJUD.GetResult(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_DIVISOR, ref dummy);
		}

		public void timerMode(int numTimers, int[] timerMode, int[] timerValue)
		{
			double dummy = 0;
			int i;

			for(i=0; i<numTimers; i++)
			{
				//Channel is same as timer number.
				LabJack.LabJackUD.LJUD.AddRequest(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, timerMode[i], 0, 0);
				// A timerValue of -1 means no initial value is sent. With numTimers 2 and
				// timerValue {-1, 5000}, timer 0 gets only its mode, and timer 1 gets its mode and
				// the value 5000.
				if(timerValue[i] != -1)
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, i, timerValue[i], 0, 0);
				}
			}

			LabJack.LabJackUD.LJUD.GoOne(this.ljHandle);    //All the expected responses should be received.

			for(i=0; i<numTimers; i++)
			{
				LabJack.LabJackUD.LJUD.GetResult(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, (LabJack.LabJackUD.LJUD.CHANNEL)i, ref dummy);
				// The same -1 test as the queue loop, so GetResult is only asked for values that
				// were actually requested.
				if(timerValue[i] != -1)
				{
					LabJack.LabJackUD.LJUD.GetResult(this.ljHandle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, (LabJack.LabJackUD.LJUD.CHANNEL)i, ref dummy);
				}
			}
		}
	}
}
