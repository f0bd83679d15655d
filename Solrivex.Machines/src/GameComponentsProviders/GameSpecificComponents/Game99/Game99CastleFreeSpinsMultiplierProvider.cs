/*
 * Adds free-spin multiplier handling to the game state machine by wrapping the enter actions of
 * the Stop, Accelerate and EndFreeSpins states with extra steps. The three handlers read the state
 * machine's current response when they run. They act only in the "freeSpinsMermaidMap" free spins
 * and only when the response has a "CastleMultiplier" special symbol group. In every other case
 * they return a zero-length EmptyIntervalAction, so the wrapped state runs unchanged. Entering
 * Stop sets the multiplier text first, then runs the original stop action, then plays an "open"
 * animation. Entering Accelerate plays a "close" animation before the original action.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;

    public class Game99CastleFreeSpinsMultiplierProvider : GameComponentProvider
    {
        /// <summary>
        /// The services are resolved once in the constructor, and the handlers use them later.
        /// </summary>
        private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine ReelEngine;
        private readonly IIconModel _iconModel;
        private readonly ReelsSlotGameParams _slotParams;
        
        public Game99CastleFreeSpinsMultiplierProvider(ServiceContainer container)
            : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            // The handlers read LinesCount from this value to bound their per-line loops.
            _slotParams = container.GetService<IGameParams>() as ReelsSlotGameParams;
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            
            
            // The handler is passed as a delegate, so it reads the response that is current when
            // Stop is entered, not the one current at construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(SetMultiplierText), _gameStateMachine.Stop.EnterAction);

            // This wraps the sequence built on the line above, so Stop becomes SetMultiplierText,
            // then the original action, then PlayOpenAnim.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(PlayOpenAnim));
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(PlayCloseAnim), _gameStateMachine.Accelerate.EnterAction);
            
            // EndFreeSpins also refreshes the text before its own action, so the label shows the
            // final multiplier.
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(new LazyAction(SetMultiplierText), _gameStateMachine.EndFreeSpins.EnterAction);
        }
        
       
        private AbstractAction SetMultiplierText()
        {
            // A response without special symbol groups never shows a multiplier, so the handler
            // does nothing.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Unlike the animation handlers, this one does not check Event, so the text is also
            // set on the spin that starts the free spins.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
            {
                var multiplierResponse = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CastleMultiplier");
                
                if(multiplierResponse == null) return new EmptyIntervalAction(0);

                // Each pass fetches anim icon 14 and updates only its first item, if that item
                // exists and has a "multiplier_txt" node.
                for (var i = 0; i < _slotParams.LinesCount; i++)
                {
                    var icon = _iconModel.GetAnimIcon(14);
                    
                    var item = icon.FirstOrDefault();
                    if (item != null)
                    {
                        var text = item.FindById<BitmapTextNode>("multiplier_txt");
                        if (text != null)
                        {
                            // A null CollectCount is shown as 0.
                            text.Text = NumberFormatter.Format(multiplierResponse.CollectCount.GetValueOrDefault(), 2);
                        }
                    }
                }
            }

            return new EmptyIntervalAction(0);
        }
        
        private AbstractAction PlayOpenAnim()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            // The "started" event is excluded, so the open animation does not play on the spin
            // that enters free spins.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var multiplierResponse = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CastleMultiplier");
                
                if(multiplierResponse == null) return new EmptyIntervalAction(0);
                
                var animations = new List<AbstractAction>();
                var duration = 0;
                for (var i = 0; i < _slotParams.LinesCount; i++)
                {
                    // This collects the stopped entities for argument 2 and line index i across
                    // all lines.
                    var entities = ReelEngine.GetStopedEntities(2, i, true);

                    foreach (Entity entity in entities)
                    {
                        // Each entity overwrites the duration, so the final wait uses the last
                        // entity's "open" length plus 500. For example, 800 becomes 1300.
                        duration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "open") + 500;
                        animations.Add(new FuncIntervalAction(() =>
                        {
                            // The KeepLastAnimationFrame flag is set before the animation starts.
                            entity.AddComponent("KeepLastAnimationFrame", true);
                            ReelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "open", false);
                        }, true));
                    }
                }
        
                // All "open" animations start together, then the sequence waits for the duration.
                // If there are no entities, the wait is 0.
                return new SequenceAction(
                    new ParallelAction(animations),
                    new EmptyIntervalAction(duration));
            }
            
            return new EmptyIntervalAction(0);
        }
        
        private AbstractAction PlayCloseAnim()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap"  && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var multiplierResponse = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CastleMultiplier");
                
                if(multiplierResponse == null) return new EmptyIntervalAction(0);
                
                var animations = new List<AbstractAction>();
                var stopAnimations = new List<AbstractAction>();
                var duration = 0;
                for (var i = 0; i < _slotParams.LinesCount; i++)
                {
                    var entities = ReelEngine.GetStopedEntities(2, i, true);

                    foreach (Entity entity in entities)
                    {
                        // The wait is the last visited entity's "close" length, with no padding.
                        duration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "close");
                        animations.Add(new FuncIntervalAction(() =>
                        {
                            ReelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "close", false);
                        }, true));
                        stopAnimations.Add(new FuncIntervalAction(() =>
                        {
                            ReelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "close", true);
                        }, true));
                    }
                }
        
                // The close animations start together, the sequence waits for the duration, and
                // then StopAnimOnEntity is called on each entity.
                return new SequenceAction(
                    new ParallelAction(animations),
                    new EmptyIntervalAction(duration),
                    new ParallelAction(stopAnimations));
            }
            
            return new EmptyIntervalAction(0);
        }
        
    }
}
