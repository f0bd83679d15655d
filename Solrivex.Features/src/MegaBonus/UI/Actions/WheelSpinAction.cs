/*
 * Animates a wheel node in phases: it speeds up from rest to full speed, keeps that speed, and
 * after StopWheel slows down to land on a target angle. WheelSpinAction passes each frame to
 * ActiveAction, which is swapped per phase: the accelerating phase replaces itself with the
 * constant one, and StopWheel installs the slowdown. LugUpdateAction reads the wheel angle every
 * frame to play a click at sector edges. The action reports done only when the slowdown phase
 * returns true. StopWheel waits for Done, so it only completes if the action keeps being updated.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Pulse.Actions;
using Pulse.Scene;
using MetroLog;
using MetroLog.Targets;


namespace Solrivex.Features.MegaBonus.UI.Actions
{
	/// <summary>
	/// Групповое асинхронное действие над колесом фортуны
	/// </summary>
	public class WheelSpinAction : AbstractAction
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(WheelSpinAction));
		private readonly Node _wheel;
		/// <summary>
		/// Latches true once the active phase reports completion; after that the phase is no longer
		/// updated and only the lug keeps running.
		/// </summary>
		private bool _wheelUpdateResult;
		private readonly LugUpdateAction _lugAction;
		private readonly float _baseAngle;
		private readonly bool _reverseAnimation=false;

		public WheelSpinAction(Node wheel, float baseAngle, float sectorAngle, Node soundNode, int timeToFullSpeed, double fullSpeed,bool reverseAnimation=false)
		{
			_reverseAnimation = reverseAnimation;
			_baseAngle = baseAngle;
			_wheel = wheel;

			// The accelerating phase derives its rate as fullSpeed / timeToFullSpeed, e.g. 720 / 2
			// = 360 per time unit squared.
			ActiveAction = new AcceleratingSpinAction(this, wheel, fullSpeed, timeToFullSpeed, reverseAnimation);
			_lugAction = new LugUpdateAction(this, _wheel, soundNode, sectorAngle);
		}

		private SpinAction ActiveAction { get; set; }

		public async Task StopWheel(float angle, int fullSpinsBeforeStop)
		{
			// The slowdown starts from the current phase's Velocity and aims at baseAngle + angle
			// after fullSpinsBeforeStop extra turns.
			ActiveAction = new SlowDownSpinAction(_wheel, ActiveAction.Velocity, _baseAngle + angle, fullSpinsBeforeStop,
				_reverseAnimation);
			// The returned task completes when this action's Done event fires. It subscribes only
			// after the slowdown phase has been installed.
			Task waitTask = EventHelper.TaskFromEvent(handler => Done+=handler, handler => Done-= handler);
			await waitTask.ConfigureAwait(false);
		}


		protected override bool Update(float elapsedtime, float lastupdatetime)
		{
			if (!_wheelUpdateResult)
			{
				_wheelUpdateResult = ActiveAction.Update(elapsedtime, lastupdatetime);
			}
			// The lug runs every frame, even after the wheel has stopped.
			_lugAction.Update(elapsedtime, lastupdatetime);
			return _wheelUpdateResult;
		}

		/// <summary>
		/// Plays a click each time the angle moves from the early part of a sector into its last
		/// part, where modulus ≥ 7. Example with sectorAngle 30: at angle 36 the modulus is 6 and
		/// nothing plays; at 38 it is 8 and one click plays; no further click plays until the
		/// modulus drops below 7 in the next sector.
		/// </summary>
		private class LugUpdateAction
		{
			private readonly WheelSpinAction _parent;
			private readonly Node _wheel;
			private readonly Node _soundNode;
			private readonly float _sectorAngle;
			private double _savedTime;
			private bool _lastIncreasing;
			private bool _firstUpdate = true;
			

			public LugUpdateAction(WheelSpinAction parent, Node wheel, Node soundNode, float sectorAngle)
			{
				_parent = parent;
				_wheel = wheel;
				_sectorAngle = sectorAngle;
				_soundNode = soundNode;
			}

			public bool Update(float elapsedtime, float lastupdatetime)
			{
				// C# % keeps the sign of the angle, so this test assumes a non-negative angle.
				var modulus = _wheel.TransformModel.Angle % _sectorAngle;
				// Until the first frame reaches this branch, the else branch is skipped, so frames
				// before the first sector edge change no state.
				if (modulus >= 7f)
				{
					if (!_lastIncreasing)
					{
						Lug_play_sound();
					}
					_lastIncreasing = true;
					_firstUpdate = false;
				}
				else if (!_firstUpdate)
				{
					_lastIncreasing = false;
					var velocity = _parent.ActiveAction.GetVelocity();
					if (velocity > 0)
					{
						_savedTime = 0d;
					}
					else if (!(velocity < 0)) //velocity = 0
					{
						if (elapsedtime > 0 && _savedTime == 0d)
						{
							_savedTime = elapsedtime;
						}

					}
				}
					return false;
			}

			private void Lug_play_sound()
			{
				// With no sound node, the wheel spins silently.
				_soundNode?.SendEvent("play_click_sound");
			}
		}

		/// <summary>
		/// Base for the spin phases. Update calls DoInitialize once, on the first frame, with that
		/// frame's elapsed time, and then calls InnerUpdate on every frame.
		/// </summary>
		private abstract class SpinAction
		{
			public bool ReverseAnimation { get; private set; }
			protected readonly Node Wheel;
			private bool _initialized;
			public double Velocity;
			protected double Acceleration;

			protected SpinAction(Node wheel, double acceleration = 0, double velocity = 0,bool reverseAnimation =false)
			{
				ReverseAnimation = reverseAnimation;
				Wheel = wheel;
				Acceleration = acceleration;
				Velocity = velocity;
			}

			public bool Update(float elapsedtime, float lastupdatetime)
			{
				if (!_initialized)
				{
					_initialized = true;
					DoInitialize(elapsedtime);
				}

				return InnerUpdate(elapsedtime, lastupdatetime);
			}

			protected abstract bool InnerUpdate(float elapsedtime, float lastupdatetime);

			protected virtual void DoInitialize(float elapsedtime)
			{
			}

			protected float GetAngleChange(float lastupdatetime)
			{
				// Displacement under constant acceleration, v·t + a·t²/2. For example, v = 100, a
				// = -20 and t = 2 give 200 - 40 = 160 degrees.
				var change = (float) (Velocity*lastupdatetime + Acceleration*lastupdatetime*lastupdatetime/2);
				return change;
			}
			public virtual double GetVelocity()
			{
				return Velocity;
			}
		}


		private class AcceleratingSpinAction : SpinAction
		{
			private readonly WheelSpinAction _parent;
			private readonly double _fullSpeed;

			public AcceleratingSpinAction(WheelSpinAction parent, Node wheel, double fullSpeed, double acceleratingTime,
				bool reverseAnimation = false) : base(wheel,reverseAnimation:reverseAnimation)
			{
				_parent = parent;
				_fullSpeed = fullSpeed;
				Acceleration = fullSpeed/acceleratingTime;
			}

			protected override bool InnerUpdate(float elapsedtime, float lastupdatetime)
			{
				double v = Velocity + Acceleration*lastupdatetime;
				Velocity = v;

				// Once full speed is reached, the constant-speed phase takes over from the next
				// frame. This frame still moves with this phase's own values.
				if (Velocity >= _fullSpeed)
				{
					_parent.ActiveAction = new SimpleSpinAction(Wheel, _fullSpeed,ReverseAnimation);
				}
				// Reverse mode mirrors the angle, adds the change and mirrors back. For example,
				// angle 350 with a change of 20 gives 360 - (10 + 20) % 360 = 330, so the wheel
				// turns backwards by 20.
				if (ReverseAnimation)
					Wheel.TransformModel.Angle = 360 - (360-Wheel.TransformModel.Angle + GetAngleChange(lastupdatetime))%360;
				else
					Wheel.TransformModel.Angle = (Wheel.TransformModel.Angle + GetAngleChange(lastupdatetime))%360;
				return false;
			}
		}

		/// <summary>
		/// With zero acceleration, each frame turns the wheel by velocity × frame time.
		/// </summary>
		private class SimpleSpinAction : SpinAction
		{
			public SimpleSpinAction(Node wheel, double velocity,bool reverseAnimation = false) : base(wheel, 0, velocity, reverseAnimation)
			{
			}

			protected override bool InnerUpdate(float elapsedtime, float lastupdatetime)
			{
				if (ReverseAnimation)
					Wheel.TransformModel.Angle = 360 - (360-Wheel.TransformModel.Angle + GetAngleChange(lastupdatetime))%360;
				else
					Wheel.TransformModel.Angle = (Wheel.TransformModel.Angle + GetAngleChange(lastupdatetime))%360;
				return false;
			}
		}

		/// <summary>
		/// Slows the wheel down at a constant rate chosen so that the velocity reaches zero exactly
		/// at the target. Positions are computed from the time since the slowdown started, not
		/// added up frame by frame.
		/// </summary>
		private class SlowDownSpinAction : SpinAction
		{
			private readonly float _targetAngle;
			private readonly int _fullSpinsBeforeStop;
			private float _slowdownStart;
			private float _angleDiff;
			private float _initialAngle;
			private float _lastAngleChange;
			private double _currentVelocity;
			private bool _reversed;

			public SlowDownSpinAction(Node wheel, double initialVelocity, float targetAngle, int fullSpinsBeforeStop,bool reverseAnimation = false)
				: base(wheel, 0, initialVelocity,reverseAnimation)
			{
				_targetAngle = targetAngle;
				_fullSpinsBeforeStop = fullSpinsBeforeStop;
			}

			public override double GetVelocity()
			{
				return _currentVelocity;
			}

			protected override void DoInitialize(float elapsedtime)
			{
				_slowdownStart = elapsedtime;
				if (ReverseAnimation)
					_initialAngle = 360-Wheel.TransformModel.Angle;
				else
					_initialAngle = Wheel.TransformModel.Angle;
				// Example: 2 spins, target 90, start angle 30 give 720 + 90 - 30 = 780 degrees
				// still to travel.
				_angleDiff = 360*_fullSpinsBeforeStop + _targetAngle - _initialAngle;
				// From v² = 2·a·d, a = -v²/(2d). With v = 360 and d = 780, a = -129600 / 1560 ≈
				// -83.1.
				Acceleration = -(Velocity*Velocity)/2/_angleDiff;
			}

			protected override bool InnerUpdate(float elapsedtime, float lastupdatetime)
			{
				_currentVelocity = Velocity + Acceleration*(elapsedtime - _slowdownStart);
				var angleChange = GetAngleChange(elapsedtime - _slowdownStart);
				// When the displacement starts to shrink, the parabola has passed its peak, where
				// the velocity turns negative, so the wheel snaps to the target instead of rolling
				// back.
				if (!_reversed && _lastAngleChange > 0 && _lastAngleChange > angleChange)
				{
					_reversed = true;
					_lastAngleChange = 0;
				}

				// A phase with no velocity and no acceleration would never move; this ends it
				// instead of letting it stall forever.
				if (!_reversed &&
					Math.Abs(_lastAngleChange) < 1e-7 &&
					Math.Abs(angleChange) < 1e-7 &&
					Math.Abs(Velocity) < 1e-7 &&
					Math.Abs(Acceleration) < 1e-7)
				{
					_reversed = true;
					_lastAngleChange = 0;
				}

				if (_reversed)
				{
					// The wheel is placed exactly on the target, and returning true ends the whole
					// spin action.
					if (ReverseAnimation)
						Wheel.TransformModel.Angle = 360 - _targetAngle;
					else
						Wheel.TransformModel.Angle = _targetAngle;
					return true;
				}

				_lastAngleChange = angleChange;
				if (ReverseAnimation)
					Wheel.TransformModel.Angle = 360 - (_initialAngle + angleChange) % 360;
				else
					Wheel.TransformModel.Angle = (_initialAngle + angleChange) % 360;
				return false;
			}
		}
	}
}
