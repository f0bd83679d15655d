/*
 * Customises reel anticipation when the first view reel contains the value 14 (200 - 186) and fast
 * spins are off. In that case, reel 5's anticipation is padded with waits before and after it.
 * Outside fast spins, acceleration ramps any reel toward a third of the configured slowdown speed.
 * On ImmediatelyStop, reel 5's acceleration components are replaced with a constant spin speed.
 * With fast spins enabled, the anticipation and acceleration overrides defer to the base class,
 * and the ImmediatelyStop handler returns early.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    internal class Game200NoStbAnticipationProviderWithFSSupport : NoStbAnticipationProviderWithFSSupport
    {
        /// <summary>
        /// This index is compared with each entity's "ReelIndex" component and also indexes
        /// _spinConfig.Directions.
        /// </summary>
        private readonly int _anticipatedReel = 5;

        public Game200NoStbAnticipationProviderWithFSSupport(ServiceContainer container,
            IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound,
            bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null) : base(
            container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration,
            iconMap)
        {
            // FastSpinsController is resolved on the first read of Value rather than when this
            // provider is constructed.
            _fastSpinsController = new System.Lazy<FastSpinsController>(container.GetService<FastSpinsController>);

            _gameStateMachine.ImmediatelyStop.Entering += () =>
            {
                if (_fastSpinsController.Value.IsFastSpinsEnable ||
                    !_gameStateMachine.CurrentResponse.ViewReels[0].Contains(200 - 186))
                {
                    return;
                }

                var engine = _reelsEngine.EntityEngine;

                // The filter selects the entities that carry a "ReelIndex" component, which are
                // the reels.
                var reelIndex = engine.GetFilterByIndex(engine.GetComponentIndex("ReelIndex"));
                var reelEntities = engine.GetEntities(reelIndex);
                foreach (var reel in reelEntities.Array)
                {
                    if (reel.Get<int>(engine.GetComponentIndex("ReelIndex")) == _anticipatedReel)
                    {
                        // The interpolation and the old MaxSpeed are removed, and Speed and
                        // MaxSpeed are both set to the plain spin speed. This leaves only the
                        // anticipated reel at a steady speed for the stop.
                        reel.RemoveComponent("AccelerationInterpolate");
                        reel.RemoveComponent("MaxSpeed");
                        Vector2D speed = CalculateSpeed(new Vector2D(0, _spinConfig.SpinSpeed * _spinConfig.Directions[_anticipatedReel]));
                        reel.AddComponent("Speed", speed);
                        reel.AddComponent("MaxSpeed", speed);
                    }
                }
            };
        }

        /// <summary>
        /// Divides both axes by the engine Fps. For example, (0,3000) at 60 Fps gives (0,50).
        /// </summary>
        protected Vector2D CalculateSpeed(Vector2D speed)
        {
            return new Vector2D(speed.X / _reelsEngine.InternalConfig.Fps,
                speed.Y / _reelsEngine.InternalConfig.Fps);
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            var isFastSpins = _fastSpinsController.Value.IsFastSpinsEnable;

            if (isFastSpins
                || reel != _anticipatedReel
                || !_gameStateMachine.CurrentResponse.ViewReels[0].Contains(200 - 186))
            {
                return base.AnticipationAction(reel);
            }

            // Only reel 5 gets the padding: a 1000 wait before the base anticipation and a 2000
            // wait after it.
            return new SequenceAction(new EmptyIntervalAction(1000), base.AnticipationAction(reel),
                new EmptyIntervalAction(2000));
        }
        
        /// <summary>
        /// The anticipation config is read even when fast spins take the base path.
        /// </summary>
        protected override AbstractIntervalAction AccelerateAction(int reel)
        {
            var isFastSpins = _fastSpinsController.Value.IsFastSpinsEnable;
            var currentConfig = GetAnticipationConfig();

            if (isFastSpins)
            {
                return base.AccelerateAction(reel);
            }

            // Accelerates from the spin speed toward one third of SlowDownAnticipatedSpinSpeed,
            // with both signed by the reel's direction. For example, 900 with direction -1 targets
            // -300 over AcceleratedDuration.
            return new SequenceIntervalAction(new AbstractIntervalAction[] {
                new FuncIntervalAction(() =>
                    _reelsEngine.AccelerateReel(reel,
                                    new Vector2D(0, _spinConfig.SpinSpeed * _spinConfig.Directions[reel]),
                                    new Vector2D(0, currentConfig.SlowDownAnticipatedSpinSpeed / 3 * _spinConfig.Directions[reel]),
                                    currentConfig.AcceleratedDuration
                                )
                )
            });
        }

        private readonly System.Lazy<FastSpinsController> _fastSpinsController;
    }
}
