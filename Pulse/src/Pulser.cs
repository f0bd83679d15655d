/*
 * Implements manual frame pulsers that a PulserPass drives each frame and that forward scaled
 * frame times to FramePulsate subscribers. MonitorFramePulse also watches a master pulser. It
 * raises PausePulsate when the master pulses twice with no manual pulse in between, and
 * ResumePulsate once manual pulses return.
 */
using System;
using Pulse.Platform;

namespace Pulse
{
	public class ManualFramePulse : IManualFramePulse
	{
		private uint _frameUid;

		public ManualFramePulse()
		{
			TimeScale = 1.0f;
		}

		public event Action<float> FramePulsate;
		public float TimeScale { get; set; }

		public void Pulsate(uint frameUid, float frameTime)
		{
			// A repeated uid is dropped, and a pulse with no subscribers does not record its uid.
			if (FramePulsate != null && frameUid != _frameUid)
			{
				_frameUid = frameUid;
				// The scaled time is delivered as is: 16.7 ms is delivered as 16.7.
				FramePulsate(frameTime * TimeScale);
			}
		}
	}

	public class MonitorFramePulse : IManualFramePulse
	{
		public event Action PausePulsate;
		public event Action ResumePulsate;

		private ulong _gamePulseCounter;
		private readonly IFramePulse _masterPulser;
		private bool _monitorStarted;

		public MonitorFramePulse(IFramePulse masterPulser)
		{
			_monitorStarted = false;
			_masterPulser = masterPulser;
			TimeScale = 1.0f;
		}

		public float TimeScale { get; set; }

		public void Reset()
		{
			_gamePulseCounter = 0;
		}

		public void StartMonitor()
		{
			if (!_monitorStarted)
			{
				_monitorStarted = true;
				_gamePulseCounter = 0;

				_masterPulser.FramePulsate += OnGameFramePulse;
			}
		}

		public void StopMonitor()
		{
			if (_monitorStarted)
			{
				_monitorStarted = false;
				_masterPulser.FramePulsate -= OnGameFramePulse;
			}
		}


		public event Action<float> FramePulsate;

		public void Pulsate(uint frameUid, float frameTime)
		{
			if (_monitorStarted)
			{
				// If the master pulses twice with no Pulsate in between, PausePulsate is raised on
				// the second pulse; the next Pulsate then raises ResumePulsate and zeroes the
				// count.
				if (_gamePulseCounter > 1)
				{
					if (ResumePulsate != null) ResumePulsate();
				}
				_gamePulseCounter = 0;
			}

			// Unlike ManualFramePulse, this ignores the frame uid and forwards every call.
			if (FramePulsate != null) FramePulsate(frameTime * TimeScale);
		}

		private void OnGameFramePulse(float frameTime)
		{
			if (_monitorStarted)
			{
				_gamePulseCounter++;
				if (_gamePulseCounter == 2)
				{
					if (PausePulsate != null) PausePulsate();
				}
			}
		}
	}
}
