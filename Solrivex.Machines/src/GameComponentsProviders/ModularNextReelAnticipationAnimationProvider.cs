/*
 * Anticipation for one module of a modular slot game. The constructor binds the inherited engine,
 * state machine, configs, sound model and icon model to the module whose GameId matches the given
 * id. AnticipationAction then reads that module's reel states out of the modular spin response.
 * For symbols that can still win, it queues an icon animation and an acceleration sound, each
 * gated on the reel turning or stopping. RemoveScene resets the icon and empties the per-reel
 * anticipation nodes.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using BaseModularSlotGame = Solrivex.Machines.Slots.BaseModularSlotGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    // Needs for specific anticipation animation in modular games
    internal class ModularNextReelAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Used as the key for both Modules (matched by GameId) and ModuleReelStates.
        /// </summary>
        private string _moduleId;
        private BaseModularSlotGame _modularSlotGame;
        private reelengine.pcl.src.GameComponents.ISlotGameModule _module;
        /// <summary>
        /// Refreshed from the current response on each AnticipationAction call.
        /// </summary>
        private ModularSpinResponse _response;
        /// <summary>
        /// This module's slice of that response; its ViewReels are used instead of the response's
        /// own.
        /// </summary>
        private ReelState _reelStates;

        public ModularNextReelAnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, string moduleId)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, true)
        {
            _moduleId = moduleId;

            // The as cast gives null for a game that is not a BaseModularSlotGame, and
            // FirstOrDefault gives null when no module has this GameId. In either case a null
            // reference is dereferenced right after, so the id must match a loaded module.
            _modularSlotGame = container.GetService<reelengine.pcl.ISlotGame>() as BaseModularSlotGame;
            _module = _modularSlotGame.Modules
                .FirstOrDefault(m => m.ModuleParams.GameId == moduleId);

            // Points the inherited fields at the module's own components, so the methods below
            // read that module's reels, response, configs and sounds.
            _reelsEngine = (global::ReelEngine.GameComponents.ReelsEngine)_module.GetComponent<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = _module.GetComponent<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            _spinConfig = _module.GetComponent<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig.RegularSpinConfig;
            _anticipationConfig = _module.GetComponent<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig.AnticipationConfig;
            _gameResourceProvider = _module.GetComponent<ReelEngine.GameComponentsProviders.IGameResourcesProvider>();
            _reelSoundModel = _module.GetComponent<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel as ReelSoundModel;
            _iconModel = _module.GetComponent<ReelEngine.GameComponentsProviders.IIconModelProvider>().IconModel;
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // The as cast gives null for a response of another type, which the next check would
            // dereference, so every response seen here must be a ModularSpinResponse.
            _response = _gameStateMachine.CurrentResponse as ModularSpinResponse;

            // A null or empty reel-state map yields an instant empty action.
            if (_response.ModuleReelStates == null ||
                 _response.ModuleReelStates.Count == 0)
                return new EmptyIntervalAction(0);

            _reelStates = _response.ModuleReelStates[_moduleId];

            // Also requires IsAvailableForDisplay to be true, on top of the win check.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (var symbol in _anticipationConfig.AnticipationIcons)
                {
                    // Symbol positions come from the module's ViewReels, not the response's
                    // top-level reels.
                    if (_reelStates.ViewReels[reel].Contains(symbol))
                    {
                        if (!_symbols[symbol].Contains(reel))
                        {
                            _symbols[symbol].Add(reel);
                        }
                    }
                }

                var actions = new Dictionary<int, AbstractAction>();
                var actionsToPlayReelSwitch = new List<AbstractAction>();
                var winModuleProvider = _module.GetComponent<IFadeReelsProvider>();

                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var actionsToPlay = new List<AbstractAction>();

                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        if(reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // The animation and the acceleration sound each wait in a
                            // ConditionAction until this reel changes direction or stops. The icon
                            // is sent "default" before "anim", so the animation starts from the
                            // default state.
                            var icon = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();

                            // play animation
                            actionsToPlayReelSwitch.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                new FuncIntervalAction(() => 
                                {
                                    icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                }, true)));

                            // play sound
                            actionsToPlayReelSwitch.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                AccelerationSoundAction()));
                        }
                        else
                        {
                            // The last-reel branch queues the same two gated actions as the branch
                            // above.
                            var icon = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();

                            actionsToPlayReelSwitch.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                new FuncIntervalAction(() =>
                                {
                                    icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                }, true)));

                            actionsToPlayReelSwitch.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                AccelerationSoundAction()));
                        }

                        // Nothing is added to actionsToPlay in this class, so the entry is an
                        // empty ParallelAction. Its key still marks the symbol as one that can win
                        // past this reel.
                        actions.Add(symbol.Key, new ParallelAction(actionsToPlay));
                    }
                }

                foreach (var symbol in _symbols)
                {
                    // Only a symbol that landed on this reel brings in the gated animation and
                    // sound.
                    if (symbol.Value.Contains(reel) && actions.ContainsKey(symbol.Key))
                    {
                        return new ParallelAction(
                            RemoveAnticipations(reel + 1), // deactivate anticipation of previous icons
                            new ParallelAction(actionsToPlayReelSwitch), // play stop action for current symbol
                            actions[symbol.Key] // play start action and continue animation for next symbols
                        );
                    }
                }

                // Otherwise only earlier anticipations are cleared, alongside the first dictionary
                // entry.
                return new ParallelAction(RemoveAnticipations(reel + 1), // deactivate anticipation of previous icons
                        actions.Any() ? actions.FirstOrDefault().Value : new EmptyIntervalAction(0));
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// Sends "default" and then "start" to the acceleration sound each time the action runs.
        /// Here that is once per winnable symbol on each reel switch.
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(() =>
            {
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            }, true);
        }

        /// <summary>
        /// With an empty body, stopping the acceleration sound through this provider has no effect.
        /// </summary>
        public override void StopAccelerationSound()
        {
        }

        /// <summary>
        /// Resets the symbol's first static icon, then empties the anticipation_{symbol}_{reel}
        /// node for every reel. That node must exist; only the matching anticipation_bg node may be
        /// absent.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();

            var icon = _iconModel.GetStaticIcon(symbolId).FirstOrDefault();
            icon.StateMachine.SendEvent(new ParamEvent<string>("default"));

            for (int reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
            {
                var anticipationNode = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, reelIndex));
                var anticipationBgNode = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbolId, reelIndex));

                // The children are copied first so they can still be disposed after
                // RemoveAllChildren detaches them.
                var listOfChildren = new List<BaseNode>(anticipationNode.Children);
                anticipationNode.RemoveAllChildren();
                foreach (var node in listOfChildren)
                {
                    node.Dispose();
                }

                if (anticipationBgNode != null)
                {
                    var listOfBGChildren = new List<BaseNode>(anticipationBgNode.Children);
                    anticipationBgNode.RemoveAllChildren();
                    foreach (var node in listOfBGChildren)
                    {
                        node.Dispose();
                    }
                }
            }
        }
    }
}
