/*
 * Runs a sixteen-sector bonus wheel: it labels the sectors and a day-streak greeting from the
 * bonus info, spins the wheel, then eases it to a stop on the winning sector and shows the prize.
 * SpinWheel must run before SetPlayResult, because it creates the WheelSpinAction and
 * ActionActivator that SetPlayResult stops. While started, the activator updates WheelSpinAction.
 * That action forwards to whichever SpinAction is active (accelerating, then constant speed, then
 * slowing down) and moves the lug from the wheel's angle. StopWheel swaps in the slow-down action
 * and completes when the action raises Done.
 */
using System;
using System.Threading.Tasks;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Features.DailyBonus.UI
{
    public class DailyBonusView : BonusWheelViewBase
    {
        #region spinning lug parameters

        /// <summary>
        /// Degrees per sector, 360 / 16, matching the sixteen entries in _sectors; both the stop
        /// angle and the lug timing depend on it.
        /// </summary>
        private const float SectorAngle = 22.5F;
        #endregion

        /// <summary>
        /// Sector labels in wheel order: index i shows RouletteParams[i] and is the sector reached
        /// by WinIndex i.
        /// </summary>
        private readonly BitmapTextNode[] _sectors;

        private ActionActivator _activator;

        #region wheel spin parameters

        /// <summary>
        /// Whole extra turns added to the slow-down path before the wheel reaches the target.
        /// </summary>
        private const int FullSpinsBeforeStop = 2;
        private WheelSpinAction _action;
        #endregion

        public DailyBonusView(Node root) : base(root)
        {
            _sectors = new[]
                {
                    _sector0, _sector1, _sector2, _sector3, _sector4, _sector5, _sector6, _sector7, _sector8, _sector9, 
                    _sector10, _sector11, _sector12, _sector13, _sector14, _sector15
                };
        }

        public void InitRouletteParams(DailyBonusInfo dailyBonusInfo)
        {
            //Welcome text
            var day = dailyBonusInfo.DaysInARow + 1;
            // The greeting names the upcoming day, capped at five: DaysInARow 0 sends "day1",
            // while DaysInARow 7 gives 8, which is capped to "day5".
            day = Math.Min(day, 5);
            _welcomePanel.StateMachine.SendEvent(new ParamEvent<string>("day" + day));

            //Sectors
            var maxWidth = 0;
            // Only as many labels as the shorter of RouletteParams and _sectors are filled. Normal
            // stretch makes TextBounds report the natural text width, which is used to find the
            // widest label.
            for (var i = 0; i < dailyBonusInfo.RouletteParams.Count && i < _sectors.Length; i++)
            {
                _sectors[i].TextLineRenderer.StretchMode = StretchMode.Normal;
                _sectors[i].Text = NumberFormatter.Format(dailyBonusInfo.RouletteParams[i]);
                var width = _sectors[i].TextLineRenderer.TextBounds.Width;
                if (width > maxWidth)
                {
                    maxWidth = width;
                }
            }

            // One shared scale keeps all labels the same size: a 100-wide box and a 125-wide
            // widest label give 0.8, while labels that already fit leave the ratio at 1, so
            // nothing grows.
            var widthRatio = _sectors[0].TextLineRenderer.Size.Width / (float) maxWidth;
            widthRatio = Math.Min(widthRatio, 1f);
            for (var i = 0; i < dailyBonusInfo.RouletteParams.Count && i < _sectors.Length; i++)
            {
                _sectors[i].TransformModel.Scale = new Vector2D(widthRatio, widthRatio);
            }
        }

        public bool SharingChecked
        {
            get { return false; }
        }

        /// <summary>
        /// Stops the wheel on the chosen sector and shows the credited bonus. Because of
        /// ConfigureAwait(false), the code after each await may run off the caller's context.
        /// </summary>
        public async Task SetPlayResult(DailyBonusInfo dailyBonusInfo, DailyBonusGameResult playResult, bool sharingVisible, bool sharingDefault)
        {
            await Task.Delay(1000).ConfigureAwait(false);
            // Sector i sits at 360 - i * 22.5 degrees of wheel rotation, so WinIndex 3 gives
            // 292.5. The await ends when the spin action raises Done, and only then is the
            // activator stopped.
            await _action.StopWheel(360F - playResult.GameResults.WinIndex * SectorAngle, FullSpinsBeforeStop).ConfigureAwait(false);
            _activator.Stop();
            //show winning value
            await Task.Delay(WinDelay).ConfigureAwait(false);
            var winningValue = dailyBonusInfo.RouletteParams[playResult.GameResults.WinIndex];

            _winningValueText.TextLineRenderer.StretchMode = StretchMode.Normal;
            // The label shows BalanceBonus from the game result, with Normal stretch set first as
            // for the sector labels.
            _winningValueText.Text = NumberFormatter.Format(playResult.GameResults.BalanceBonus);
            Mode_win();

            // The checkbox appears only when the caller allows sharing and the result carries a
            // played gift.
            if (sharingVisible && playResult.DailyBonusPlayedGift != null)
            {
                ShowSharingCheckbox(sharingDefault);
            }
        }

        /// <summary>
        /// Moves the origin to the text box centre and shifts the position by the same offset, so
        /// the node stays in place on screen while later scaling happens about its centre.
        /// </summary>
        private void SwitchToManualFontScaling(BitmapTextNode textNode)
        {
            var center = new Vector2D(textNode.TextLineRenderer.Size.Width/2f, textNode.TextLineRenderer.Size.Height/2f);
            textNode.TransformModel.Origin = center;
            textNode.TransformModel.Position = textNode.TransformModel.Position + center;
        }

        /// <summary>
        /// Multiplies the current scale, so calls compound: 0.8 followed by 0.5 leaves 0.4.
        /// </summary>
        private void UpdateScale(BitmapTextNode textNode, float minScale)
        {
            textNode.TransformModel.Scale = new Vector2D(textNode.TransformModel.Scale.X * minScale, textNode.TransformModel.Scale.Y*minScale);
        }

        /// <summary>
        /// Box width over text width: a 100-wide box holding 125-wide text gives 0.8, which is
        /// below 1 whenever the text overflows.
        /// </summary>
        private float GetTextScale(BitmapTextNode textNode)
        {
            return (float) textNode.TextLineRenderer.Size.Width/textNode.TextLineRenderer.TextBounds.Width;
        }

        #region UI

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            ContextMarshaller.MarshalAsync(Game, () => { });
        }

        #endregion

        #region spinning logic

        #region wheel spin parameters
        /// <summary>
        /// Pause in milliseconds between the wheel stopping and the win display.
        /// </summary>
        private const int WinDelay = 500;
        /// <summary>
        /// Time to reach MaxWheelSpeed from rest, which gives an acceleration of 0.36 / 1000 =
        /// 0.00036.
        /// </summary>
        private const int AcceleratingTime = 1000;
        /// <summary>
        /// One full turn per 1000 units of update time, the same unit as AcceleratingTime.
        /// </summary>
        private const double MaxWheelSpeed = 360/1000d;
        #endregion

        /// <summary>
        /// Calling this again replaces _action and _activator, and SetPlayResult acts only on the
        /// latest pair.
        /// </summary>
        public void SpinWheel()
        {
            _action = new WheelSpinAction(_wheel, _lug, AcceleratingTime, MaxWheelSpeed);
            _activator = new ActionActivator(Game)
                {
                    Action = _action
                };
            _activator.Start();
        }

        #region wheel spin logic

        /// <summary>
        /// The wheel motion lives in a replaceable SpinAction, and the lug follows the wheel angle;
        /// completion is reported from the wheel result alone.
        /// </summary>
        private class WheelSpinAction : AbstractAction
        {
            private const int DelayBeforeSlowingDown = 1000;
            private readonly Node _wheel;
            private readonly Node _lug;
            private bool _wheelUpdateResult;
            private readonly LugUpdateAction _lugAction;

            public WheelSpinAction(Node wheel, Node lug, int timeToFullSpeed, double fullSpeed)
            {
                _wheel = wheel;
                _lug = lug;
                ActiveAction = new AcceleratingSpinAction(this, wheel, fullSpeed, timeToFullSpeed);
                _lugAction = new LugUpdateAction(this, _lug, _wheel);
            }

            /// <summary>
            /// Set in three places: the constructor, AcceleratingSpinAction on reaching full speed,
            /// and StopWheel. Update always calls the current value.
            /// </summary>
            private SpinAction ActiveAction { get; set; }

            public async Task StopWheel(float angle, int fullSpinsBeforeStop)
            {
                // Half of the stops overshoot by 19.5 degrees and roll back; the rest stop
                // directly.
                var shouldStepBack = new Random().Next(2) == 0;
                // The slow-down starts from the velocity of the action it replaces, so the speed
                // stays continuous. The target is the requested angle plus one degree.
                ActiveAction = new SlowDownSpinAction(_wheel, ActiveAction.Velocity, angle + 1, fullSpinsBeforeStop, shouldStepBack);
                // Completes on the next Done event raised by this action.
                await EventHelper.TaskFromEvent<Action>(h => Done += h, h => Done -= h).ConfigureAwait(false);
            }

            /// <summary>
            /// Once the wheel action has returned true it is no longer called, but the lug keeps
            /// updating.
            /// </summary>
            protected override bool Update(float elapsedtime, float lastupdatetime)
            {
                if (!_wheelUpdateResult)
                {
                    _wheelUpdateResult = ActiveAction.Update(elapsedtime, lastupdatetime);
                }

                _lugAction.Update(elapsedtime, lastupdatetime);
                return _wheelUpdateResult;
            }

            private class LugUpdateAction
            {
                private readonly WheelSpinAction _parent;
                private readonly Node _lug;
                private readonly Node _wheel;
                private readonly double _acceleration;
                private double _savedTime;
                private bool _lastIncreasing;
                private bool _firstUpdate = true;

                public LugUpdateAction(WheelSpinAction parent, Node lug, Node wheel)
                {
                    _parent = parent;
                    _lug = lug;
                    _wheel = wheel;
                    // Return acceleration of the lug: starting from -40, it reaches 0 after
                    // sqrt(80 / 0.0084), about 98 time units.
                    _acceleration = 0.0084;
                }

                public bool Update(float elapsedtime, float lastupdatetime)
                {
                    // Position inside the current 22.5-degree sector. From 7 upward the lug is
                    // pushed; below 7 it returns.
                    var angle = _wheel.TransformModel.Angle%SectorAngle;
                    if (angle >= 7f)
                    {
                        if (!_lastIncreasing)
                        {
                            // The sound fires once per entry into the push zone, on the switch
                            // from returning to pushing.
                            Lug_play_sound();
                        }
                        _lastIncreasing = true;
                        _firstUpdate = false;
                        // The push grows linearly: 0 at 7 degrees, -20 at 15, and -38.75 at 22.5.
                        _lug.TransformModel.Angle = -40 * (angle - 7f) / 16f;
                    }
                    else if (!_firstUpdate)
                    {
                        // Reached only after the lug has been pushed once; before that, angles
                        // below 7 leave the lug as it is.
                        _lastIncreasing = false;
                        var velocity = _parent.ActiveAction.GetVelocity();
                        if (velocity > 0)
                        {
                            _savedTime = 0;
                            // Time since the sector start is angle / velocity: 3.6 degrees at 0.36
                            // gives 10, which puts the lug at -40 + 0.0084 * 100 / 2 = -39.58,
                            // clamped to at most 0.
                            var brakingTime = angle / velocity;
                            _lug.TransformModel.Angle = (float)Math.Min(0, -40 + _acceleration * brakingTime * brakingTime / 2);
                        }
                        else if (velocity < 0)
                        {
                            // When the wheel moves backwards, the lug rests at 0.
                            _lug.TransformModel.Angle = 0;
                        }
                        else
                        {
                            // At zero velocity the return is timed from the first stopped update,
                            // whose time _savedTime keeps until the wheel moves forward again.
                            if (elapsedtime > 0)
                            {
                                if (_savedTime == 0)
                                {
                                    _savedTime = elapsedtime;
                                }
                                var brakingTime = elapsedtime - _savedTime;
                                _lug.TransformModel.Angle = (float)Math.Min(0, -40 + _acceleration * brakingTime * brakingTime / 2);
                            }
                        }
                    }
                    return false;
                }

                private void Lug_play_sound()
                {
                    _lug.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                }
            }

            /// <summary>
            /// Update runs DoInitialize once with the first elapsedtime, then InnerUpdate, which
            /// returns true when the motion is finished.
            /// </summary>
            private abstract class SpinAction
            {
                protected readonly Node Wheel;
                private bool _initialized;
                /// <summary>
                /// Public so that StopWheel can read the current speed from whichever action is
                /// active.
                /// </summary>
                public double Velocity;
                protected double Acceleration;

                protected SpinAction(Node wheel, double acceleration = 0, double velocity = 0)
                {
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

                protected virtual void DoInitialize(float alapsedtime)
                {
                }

                protected float GetAngleChange(float lastupdatetime)
                {
                    // Constant-acceleration displacement v * t + a * t² / 2: v 0.36, a 0 and t 16
                    // give 5.76 degrees.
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

                public AcceleratingSpinAction(WheelSpinAction parent, Node wheel, double fullSpeed, double acceleratingTime)
                    : base(wheel)
                {
                    _parent = parent;
                    _fullSpeed = fullSpeed;
                    Acceleration = fullSpeed/acceleratingTime;
                }

                protected override bool InnerUpdate(float elapsedtime, float lastupdatetime)
                {
                    // Velocity advances before the angle step, so the step uses the new speed plus
                    // the acceleration term.
                    var newvelocity = Velocity + Acceleration*lastupdatetime;
                    Velocity = newvelocity;
                    if (Velocity >= _fullSpeed)
                    {
                        // The switch takes effect on the next update; this update still rotates
                        // with the accelerated velocity.
                        _parent.ActiveAction = new SimpleSpinAction(Wheel, _fullSpeed);
                    }
                    Wheel.TransformModel.Angle = (Wheel.TransformModel.Angle + GetAngleChange(lastupdatetime))%360;
                    return false;
                }
            }

            private class SimpleSpinAction : SpinAction
            {
                public SimpleSpinAction(Node wheel, double velocity)
                    : base(wheel, 0, velocity)
                {
                }

                protected override bool InnerUpdate(float elapsedtime, float lastupdatetime)
                {
                    Wheel.TransformModel.Angle = (Wheel.TransformModel.Angle + GetAngleChange(lastupdatetime))%360;
                    return false;
                }
            }

            /// <summary>
            /// Decelerates uniformly so the wheel covers the extra full turns and lands on the
            /// target; the step-back variant overshoots by 19.5 degrees and rolls back.
            /// </summary>
            private class SlowDownSpinAction : SpinAction
            {
                private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SlowDownSpinAction");

                private readonly float _targetAngle;
                private readonly int _fullSpinsBeforeStop;
                private readonly bool _shouldStepBack;
                private float _slowdownStart;
                private float _angleDiff;
                private float _initialAngle;
                private float _lastAngleChange;
                private double _currentVelocity;
                private bool _startedStepBack;
                private float _stepBackStart;
                private bool _startedStepBackSlowDown;
                private float _stepBackSlowDownStart;
                private bool _reversed;

                public SlowDownSpinAction(Node wheel, double initialVelocity, float targetAngle, int fullSpinsBeforeStop, bool shouldStepBack)
                    : base(wheel, 0, initialVelocity)
                {
                    _targetAngle = targetAngle;
                    _fullSpinsBeforeStop = fullSpinsBeforeStop;
                    _shouldStepBack = shouldStepBack;
                }

                public override double GetVelocity()
                {
                    return _currentVelocity;
                }

                protected override void DoInitialize(float elapsedtime)
                {
                    _slowdownStart = elapsedtime;
                    _initialAngle = Wheel.TransformModel.Angle;
                    // Example: start 100, target 293.5 and two spins give 720 + 293.5 - 100 =
                    // 913.5, or 933 with step back. Ending at start + distance puts the wheel on
                    // the target modulo 360.
                    _angleDiff = 360*_fullSpinsBeforeStop + _targetAngle - _initialAngle;
                    if (_shouldStepBack)
                    {
                        _angleDiff += 19.5f;
                    }
                    // From v² = 2ad, this deceleration brings the velocity to zero exactly after
                    // _angleDiff. For example, 0.36 over 913.5 gives about -0.0000709, and the
                    // wheel stops after 2 * 913.5 / 0.36, about 5075 time units.
                    Acceleration = -(Velocity*Velocity)/2/_angleDiff;
                }

                protected override bool InnerUpdate(float elapsedtime, float lastupdatetime)
                {
                    // Computed in closed form from the time since the slow-down began, so the
                    // update rate does not change the path.
                    _currentVelocity = Velocity + Acceleration*(elapsedtime - _slowdownStart);
                    var change = GetAngleChange(elapsedtime - _slowdownStart);
                    // A smaller distance than at the previous update means the peak has passed and
                    // the wheel would start moving back. Resetting _lastAngleChange keeps the end
                    // check below from firing on the first step-back update.
                    if (!_reversed && _lastAngleChange > 0 && _lastAngleChange > change)
                    {
                        _reversed = true;
                        _lastAngleChange = 0;
                    }
                    if (_reversed)
                    {
                        if (!_shouldStepBack)
                        {
                            Wheel.TransformModel.Angle = _targetAngle;
                            return true;
                        }
                        change = DoStepBack(elapsedtime);
                        // The step back ends once the distance drops below _angleDiff - 19.5 or
                        // starts rising again; the wheel then snaps exactly onto the target.
                        if(change < _angleDiff - 19.5f || (_lastAngleChange > 0 && _lastAngleChange < change))
                        {
                            Wheel.TransformModel.Angle = _targetAngle;
                            return true;
                        }
                    }
                    _lastAngleChange = change;
                    // Measured from the start angle, so per-update rounding does not accumulate.
                    Wheel.TransformModel.Angle = (_initialAngle + change)%360;
                    return false;
                }

                /// <summary>
                /// Rolls back 19.5 degrees in two parabolic halves of 2000 time units each: first
                /// accelerating backward to _angleDiff - 9.75, then decelerating to _angleDiff -
                /// 19.5. The speed of -0.00975 matches where the two halves meet.
                /// </summary>
                private float DoStepBack(float elapsedtime)
                {
                    if (!_startedStepBack)
                    {
                        _startedStepBack = true;
                        _stepBackStart = elapsedtime;
                    }
                    var timeDiff = elapsedtime - _stepBackStart;
                    // First half: 19.5 / 2000000 / 2 = 0.000004875, so t = 2000 gives 0.000004875
                    // * 4000000 / 2 = 9.75 degrees back.
                    var angle = (float) (_angleDiff - (19.5/2000000/2)*timeDiff*timeDiff/2);
                    if (angle < _angleDiff - 19.5/2)
                    {
                        if (!_startedStepBackSlowDown)
                        {
                            _startedStepBackSlowDown = true;
                            _stepBackSlowDownStart = elapsedtime;
                        }
                        timeDiff = elapsedtime - _stepBackSlowDownStart;
                        // The second half starts at the first half's end speed of -19.5 / 2000.
                        // Its t² term brings the speed to zero at t = 2000, where the total
                        // reaches 19.5 back.
                        angle = (float)(_angleDiff - 19.5 / 2 + (-19.5 / 2000) * timeDiff + (19.5 / 2000000 / 2) * timeDiff * timeDiff / 2);
                    }
                    return angle;
                }
            }

        }
        #endregion

        #endregion
    }
}
