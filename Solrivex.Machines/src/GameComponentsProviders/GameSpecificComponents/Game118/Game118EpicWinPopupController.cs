/*
 * Shows the epic win popup for game 118 at a point in the spin that depends on the spin response.
 * InitSubscriptions wraps the Animation, ShortWinLines and RegularSpins enter actions so each ends
 * by asking OverridePopupFlow for an action. That method weighs three things: the calling state,
 * whether free spins just finished, and whether GetFeatureSymbols finds an update group that is
 * not a replace. From these it returns the popup built by BuildPopupAction, a delayed popup, or an
 * empty action.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    public class Game118EpicWinPopupController : EpicWinPopupController
    {
        public Game118EpicWinPopupController(EpicWinPopupView view, ServiceContainer container,
            EpicWinConfiguration configuration, ITriggerHandler rateUsHandler, bool stopBackgroundSound) : base(view,
            container, configuration, rateUsHandler, stopBackgroundSound)
        {
        }
        
        /// <summary>
        /// Existing enter actions are captured before being replaced, so the state's own behaviour
        /// still runs; a 30-unit empty interval stands in when a state had none.
        /// </summary>
        protected override void InitSubscriptions()
        {
            var currentAnimation = _gameStateMachine.Animation.EnterAction;
            var noCurrentAnimationSpin = _gameStateMachine.ShortWinLines.EnterAction;
            var currentSpin = _gameStateMachine.RegularSpins.EnterAction;

            _gameStateMachine.Stopping.Entering += StoppingOnEntering;

            // LazyAction defers OverridePopupFlow until the state is entered, so it reads the
            // response of that spin rather than the one present at subscription time.
            _gameStateMachine.Animation.EnterAction =
                new SequenceAction
                (
                    currentAnimation ?? new EmptyIntervalAction(30),
                    new LazyAction(() => OverridePopupFlow(TriggeredFrom.Animation))
                );
            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction
                (
                    noCurrentAnimationSpin ?? new EmptyIntervalAction(30),
                    new LazyAction(() => OverridePopupFlow(TriggeredFrom.ShortWinLine))
                );

            // A parallel action, so the popup check does not wait for the existing RegularSpins
            // action; the RegularSpins branch of OverridePopupFlow instead waits 3700 units
            // itself.
            _gameStateMachine.RegularSpins.EnterAction =
                new ParallelAction
                (
                    currentSpin ?? new EmptyIntervalAction(30),
                    new LazyAction(() => OverridePopupFlow(TriggeredFrom.RegularSpins))
                );
            
        }
         protected enum TriggeredFrom
        {
            Animation,
            ShortWinLine,
            RegularSpins,
            Ignore
        }

        /// <summary>
        /// Worked cases: with a qualifying update group, Animation shows nothing, ShortWinLine
        /// shows the popup at once and RegularSpins shows it after 3700 units. When free spins have
        /// just finished, Animation is treated as ShortWinLine and the other states are ignored.
        /// Without a qualifying group, only Animation shows the popup.
        /// </summary>
        protected AbstractAction OverridePopupFlow(TriggeredFrom triggeredFrom)
        {
            var _triggeredFrom = triggeredFrom;
            if (triggeredFrom == TriggeredFrom.Animation 
                && _gameStateMachine.CurrentResponse.IsFreeSpins 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                _triggeredFrom = TriggeredFrom.ShortWinLine;
            }
            if (triggeredFrom != TriggeredFrom.Animation
                && _gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                _triggeredFrom = TriggeredFrom.Ignore;
            }
            
            // True when at least one UpdateSpin group has a SubType other than replace; this is
            // the same test IsBonusTriggered makes in the level-up provider.
            var freeResp = GetFeatureSymbols(_gameStateMachine.CurrentResponse)
                .FirstOrDefault(arg => arg.SubType != "replace") != null;
            if (freeResp)
            {
                switch (_triggeredFrom)
                {
                    case TriggeredFrom.Animation:
                        return new EmptyIntervalAction(0);
                    case TriggeredFrom.ShortWinLine:
                        return new SequenceAction(
                            BuildPopupAction(_gameStateMachine.CurrentResponse)
                        );
                    case TriggeredFrom.RegularSpins:
                        return new SequenceAction(
                            new EmptyIntervalAction(3700),
                            BuildPopupAction(_gameStateMachine.CurrentResponse)
                        );
                    default:
                        return new EmptyIntervalAction(0);
                }
            }
            else if(triggeredFrom==TriggeredFrom.Animation)
            {
                return BuildPopupAction(_gameStateMachine.CurrentResponse);
            }
            else
                return new EmptyIntervalAction(0);
        }


        /// <summary>
        /// Returns an empty list, never null, when the response or its groups are missing or empty,
        /// so the caller can chain FirstOrDefault directly.
        /// </summary>
        protected virtual List<SpecialSymbolGroup> GetFeatureSymbols(ISpinResponse current)
        {
            if (current?.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any())
            {
                return new List<SpecialSymbolGroup>();
            }

            return current.SpecialSymbolGroups.Where(arg => arg.Type == "UpdateSpin").ToList();
        }
    }
}
