/*
 * Adds two steps to the game's state machine: on entering the collapse state it plays a timed
 * sequence that changes icons at positions taken from the current collapse round, and on entering
 * free-spins recovery it restores the magnet node's state. The constructor takes the engine, icon,
 * sound and state-machine services from the container, looks up two scene nodes, and then attaches
 * both steps after the existing enter actions. The collapse step reads the round's special symbol
 * groups. Marker groups run a substitution animation at each of their positions. Without marker
 * groups, FakeSwitchSymbol groups play only an anticipation and change no icon.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game89CloneReelProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;
        /// <summary>
        /// The container's engine is cast directly, so construction throws InvalidCastException if
        /// it is not a CollapseAnimationBasedGameEngine. The collapse-icon calls below need this
        /// type.
        /// </summary>
        protected readonly CollapseAnimationBasedGameEngine ReelEngine;
        protected readonly ReelsSlotGameParams ReelsSlotGameParams;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private Pulse.Scene.Node _gameNode;
        /// <summary>
        /// This is the node found by id "magnet_mc". It receives the anim_N and antisip_N events,
        /// where N is the magnet strength.
        /// </summary>
        private Pulse.Scene.Node _lightningNode;
        /// <summary>
        /// This is the node found by id "magnet_def". It receives the magnet_N events sent by
        /// ResetMagnetState.
        /// </summary>
        private Pulse.Scene.Node _magnetNode;

        public Game89CloneReelProvider(
            ServiceContainer container,
            string marker = "substituteIconGroup",
            string substituteStateName = "anim")
            : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            var gameEngine = container.GetService<ISlotGame>();
            _gameNode = gameEngine.GameNode;
            _lightningNode = _gameNode.FindById("magnet_mc");
            _magnetNode = _gameNode.FindById("magnet_def");
            // The `as` cast leaves this null when the game params are of another type.
            ReelsSlotGameParams = gameEngine.GameParams as ReelsSlotGameParams;
            ReelEngine = (CollapseAnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            IconAnimationHelper = ReelEngine.IconAnimationHelper;

            SubscribeActions(marker, substituteStateName);
        }

        protected virtual void SubscribeActions(string marker, string substituteStateName)
        {
            // The previous enter action runs first, or a zero-length placeholder when none is set.
            // This keeps handlers already attached to the state, and the substitution runs after
            // them. SubstituteAction is called from the lambda, not here at subscription.
            _gameStateMachine.CollapseState.EnterAction = new SequenceAction(
                _gameStateMachine.CollapseState.EnterAction ??
                new EmptyIntervalAction(0),
                new LazyAction(() => SubstituteAction(marker, substituteStateName)));

            // Free-spins recovery is chained the same way, so the magnet node is set from the
            // current response's MagnetStrength group.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction ??
                new EmptyIntervalAction(0),
                new LazyAction(() => ResetMagnetState()));
        }

        private AbstractAction ResetMagnetState()
        {
            // This reads the response's top-level groups, not the collapse round's groups. For
            // example, a CollectCount of 2 sends magnet_2. With no such group, a zero-length
            // action lets the sequence continue.
            var magnetGroup= CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MagnetStrength");
            if (magnetGroup != null)
            {
                return new FuncIntervalAction(() =>
                {
                    _magnetNode.StateMachine.SendEvent(new ParamEvent<string>($"magnet_{magnetGroup!.CollectCount}"));
                });
            }
            return new EmptyIntervalAction(0);
        }

        protected virtual AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            // Nothing is played when the additional data is not an InternalCollapsingSpecGroup,
            // when CollapsingCounter equals the number of groups, or when the current round has no
            // special symbol groups.
            var internalSpecGroup = CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            if (internalSpecGroup == null || internalSpecGroup.CollapsingCounter == internalSpecGroup.Groups.Count ||
                internalSpecGroup.CurrentRound.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Only the first AnticipatedIcons group is used, and each of its positions gets the
            // antisipator event.
            var iconsGroups = internalSpecGroup.CurrentRound.SpecialSymbolGroups!
                .FirstOrDefault(x => x.Type == "AnticipatedIcons");

            var substituteGroups = internalSpecGroup.CurrentRound.SpecialSymbolGroups!
                .Where(x => x.Type == marker);

            var fakeGroups = internalSpecGroup.CurrentRound.SpecialSymbolGroups!
                .Where(x => x.Type == "FakeSwitchSymbol");

            // The strength defaults to 1 when the response has no MagnetStrength group. With a
            // CollectCount of 3, the lightning node later gets anim_3 or antisip_3.
            var magnetStrength = CurrentResponse.SpecialSymbolGroups!.FirstOrDefault(x => x.Type == "MagnetStrength") == null? 1:
                 CurrentResponse.SpecialSymbolGroups!.FirstOrDefault(x => x.Type == "MagnetStrength").CollectCount;


            // parallelActions holds everything that runs at once after the lead-in in actions. It
            // starts with the magnet reset, so the magnet node is refreshed alongside the
            // substitutions.
            List<AbstractAction> parallelActions = new();
            List<AbstractAction> actions = new();

            parallelActions.Add(ResetMagnetState());

            if (iconsGroups != null)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    var stickySound = _reelsSoundModel.GetSoundInstance("anticipation_icon");

                    if (stickySound != null)
                    {
                        stickySound.Stop();
                        stickySound.Play();
                    }

                    foreach (var position in iconsGroups.Positions)
                    {
                        ReelEngine.GetIconByPosition(position.Value).StateMachine.SendEvent("antisipator");
                    }
                }));
            }


            // This fixed 1000 ms pause ends the lead-in and is added even when there is no
            // anticipation group. The lead-in is returned only by the substitution branch below.
            actions.Add(new EmptyIntervalAction(1000));

            

            // Substitution takes priority, so FakeSwitchSymbol groups play only when the round has
            // no marker groups.
            if (substituteGroups != null && substituteGroups.Any())
            {
                foreach (var symbolGroup in substituteGroups)
                {
                    List<AbstractAction> groupActions = new();

                    // Each position gets its own sequence, and all positions and all groups run in
                    // parallel. The block therefore lasts about as long as one position: 1900 +
                    // 500 + 1000 = 3400 ms of waits.
                    for (int i = 0; i < symbolGroup.Positions.Count; i++)
                    {
                        // pos is declared inside the loop, so each closure below captures its own
                        // position. A null position becomes 0.
                        int pos = symbolGroup.Positions[i].GetValueOrDefault();

                        List<AbstractAction> positionActions = new();

                        positionActions.Add(new FuncIntervalAction(() =>
                        {
                            // The lightning animation plays first, and the 1900 ms wait gives it
                            // time before the new icon appears.
                            _lightningNode.StateMachine.SendEvent($"anim_{magnetStrength}");

                        }));

                        positionActions.Add(new EmptyIntervalAction(1900));
                        positionActions.Add(new FuncIntervalAction(() =>
                        {
                            // The new symbol is placed on the collapse layer and shown with
                            // show_1, while the old reel icon is still under it. The `!.Value`
                            // throws InvalidOperationException when SymbolId is null.
                            ReelEngine.SetCollapseItemIcon(pos, symbolGroup.SymbolId!.Value);
                            ReelEngine.GetCollapseIconByPosition(pos).StateMachine.SendEvent("show_1");
                        }));
                        positionActions.Add(new EmptyIntervalAction(500));
                        positionActions.Add(new FuncIntervalAction(() =>
                        {
                            var stickySound = _reelsSoundModel.GetSoundInstance("anticipation_icon");

                            if (stickySound != null)
                            {
                                stickySound.Stop();
                            }
                            // After 500 ms, the anticipation sound stops and the old reel icon is
                            // hidden.
                            ReelEngine.GetIconByPosition(pos).StateMachine.SendEvent("hide");

                        }));

                        // This sound instance is fetched when the sequence is built, not when it
                        // runs. Stopping it before playing it restarts it.
                        positionActions.Add(new StopSoundAction(_reelsSoundModel.GetSoundInstance("hide_icon")));
                        positionActions.Add(new PlaySoundAction(_reelsSoundModel.GetSoundInstance("hide_icon")));

                        positionActions.Add(new EmptyIntervalAction(1000));
                        positionActions.Add(new FuncIntervalAction(() =>
                        {
                            // After the 1000 ms hide, the temporary collapse icon and the old reel
                            // icon are removed and the reel item is set to the group's symbol. The
                            // final icon then sits on the regular reel layer.
                            ReelEngine.RemoveCollapseItemIcon(pos, false);
                            ReelEngine.RemoveItemIcon(pos, false, true);
                            ReelEngine.SetItemIcon(pos, symbolGroup.SymbolId!.Value);
                        }));

                        groupActions.Add(new SequenceAction(positionActions));
                    }

                    parallelActions.Add(new SequenceAction(new ParallelAction(groupActions)));
                }

                // The lead-in of anticipation and the 1000 ms pause finishes before the parallel
                // block starts.
                actions.Add(new ParallelAction(parallelActions));
                return new SequenceAction(actions);
            }
            else if (fakeGroups != null && fakeGroups.Any())
            {
                // This fake switch runs an anticipation, then the lightning antisip_N animation,
                // then returns the anticipated icons to their default state. No icon is changed.
                List<AbstractAction> evenActions = new();

                if (iconsGroups != null)
                {
                    evenActions.Add((new FuncIntervalAction(() =>
                    {
                        var stickySound = _reelsSoundModel.GetSoundInstance("anticipation_icon");
                        if (stickySound != null)
                        {
                            stickySound.Stop();
                            stickySound.Play();
                        }
                        
                        foreach (var position in iconsGroups.Positions)
                        {
                            ReelEngine.GetIconByPosition(position.Value).StateMachine.SendEvent("antisipator");
                        }
                        })));
                    evenActions.Add((new EmptyIntervalAction(1000)));

                }


                evenActions.Add(new FuncIntervalAction(() =>
                {
                    // For example, with a magnet strength of 2 this sends antisip_2. The 1000 ms
                    // wait after it lets the animation play before the icons reset.
                    _lightningNode.StateMachine.SendEvent($"antisip_{magnetStrength}");
                }));
                evenActions.Add(new EmptyIntervalAction(1000));


                if (iconsGroups != null)
                {
                    // The anticipated icons get the default event, and the anticipation sound that
                    // started earlier is stopped.
                    evenActions.Add(new FuncIntervalAction(() =>
                    {
                        foreach (var position in iconsGroups.Positions)
                        {
                            var stickySound = _reelsSoundModel.GetSoundInstance("anticipation_icon");
                            if (stickySound != null)
                            {
                                stickySound.Stop();
                            }

                            ReelEngine.GetIconByPosition(position.Value).StateMachine.SendEvent("default");
                        }
                    }));
                }


                return new SequenceAction(evenActions);
            }

            // This is reached when the round has neither marker groups nor FakeSwitchSymbol
            // groups.
            return new EmptyIntervalAction(0);
        }
    }
}
