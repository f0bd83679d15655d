/*
 * Hooks game-specific visuals and jackpot multiplier changes into the free-spins flow by wrapping
 * the entry actions of several game-state-machine states. Each hook is a factory passed to a
 * LazyAction, and it reads the state machine's CurrentResponse to decide what to build: background
 * and multiplier-panel events, the candy-rain animation, the free-spins upgrade animation, or a
 * no-op. The jackpot counter provider is multiplied when free spins start, are upgraded or are
 * restored on init, and unmultiplied at the end popup. The upgrade path also rewrites the stopped
 * reel entities through ChangeIcons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game123
{
    internal class Game123FreeSpinsFeaturesController : GameComponentProvider
    {
        /// <summary>
        /// Cast with `as`, so it is null if the registered engine is another type. ChangeIcons
        /// depends on it being the multi-scene engine.
        /// </summary>
        protected readonly MultiSceneReelsEngine _reelEngine;

        private readonly ServiceContainer _container;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _root;
        /// <summary>
        /// Also cast with `as`. ChangeIcons uses it both to hand icon nodes back to the provider
        /// and to take new ones.
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game123FreeSpinsFeaturesController(ServiceContainer container) : base(container)
        {
            _container = container;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider =
                _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // Each hook passes a method as a factory instead of calling it here, so the action is
            // built from whatever response is current when the state is entered. Prepending keeps
            // the state's own entry action running afterwards.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(FeatureActivator),
                _gameStateMachine.FreeSpins.EnterAction
            );

            // Recovery shows the multiplier panel and free-spins background before the state's
            // normal recovery entry runs.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(CreateFsRecoveryCharAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction
            );

            _gameStateMachine.Bonus.EnterAction = new SequenceAction(
                new LazyAction(CreateFsRecoveryCharAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction
            );

            // Restores the jackpot multiplier on init when the response is already in the middle
            // of a multiplied free-spins round.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(MultiplyOnInit),
                _gameStateMachine.Init.EnterAction
            );

            // The end popup undoes the free-spins visuals and the jackpot multiplier before its
            // own entry action.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(EndFsAction),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction
            );

            // Unlike the other hooks, this one is appended, so the rain plays only after the
            // existing acceleration-wait action finishes.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                _gameStateMachine.WaitAccelerationComplete.EnterAction,
                new LazyAction(AddRainAnimation)
            );

            // Accelerate may have no entry action. A zero-length action stands in so the sequence
            // still has a valid second step.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(AddWildAction),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0)
            );
        }

        /// <summary>
        /// Builds the candy-rain animation only for responses with at least six "SymbolPrice"
        /// groups. Fewer, or no groups at all, gives a zero-length action.
        /// </summary>
        private AbstractAction AddRainAnimation()
        {
            var responseSymbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice")?.ToList();
            if (responseSymbols == null || responseSymbols.Count() < 6) return new EmptyIntervalAction(0);
            // The first "FeatureType" group's SubType picks the rain colour. "credit" gives
            // yellow, "freeGameBase" or "freeGame" gives green, and "bonus" gives red.
            var typeGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "FeatureType").ToList();
            var featureScene = _root.FindById<Node>("CandyRain");

            var state = "";

            if (typeGroup.FirstOrDefault().SubType == "credit")
            {
                state = "candyYellow";
            }

            if (typeGroup.FirstOrDefault().SubType == "freeGameBase" || typeGroup.FirstOrDefault().SubType == "freeGame")
            {
                state = "candyGreen";
            }

            if (typeGroup.FirstOrDefault().SubType == "bonus")
            {
                state = "candyRed";
            }

            // Sends the colour event, waits for as long as that state's enter action lasts, then
            // returns the scene to "default". Reading the duration from the state keeps the wait
            // matched to the animation.
            var seq = new SequenceAction(
                new FuncIntervalAction(() => featureScene.StateMachine.SendEvent(new ParamEvent<string>(state)), true),
                new EmptyIntervalAction(((featureScene.StateMachine.FindStateById(state).EnterAction) as AbstractIntervalAction).Duration),
                new FuncIntervalAction(() => featureScene.StateMachine.SendEvent(new ParamEvent<string>("default")), true)
            );

            return seq;
        }

        /// <summary>
        /// Both branches show the multiplier panel when the response has a "FreeSpinMultiplier"
        /// group. Only a response flagged IsFreeSpins also switches the reel background to "fs".
        /// </summary>
        private AbstractAction CreateFsRecoveryCharAction()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                        {
                            var featureGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "FreeSpinMultiplier").ToList();
                            var featureScene = _root.FindById<Node>("FSmultiplier");
                            if (featureGroup != null && featureGroup.Count != 0)
                            {
                                featureScene.StateMachine.SendEvent(new ParamEvent<string>("show"));

                            }
                            // The background change sits outside the multiplier check, so a
                            // recovered free-spins round gets the "fs" background even without a
                            // multiplier.
                            _root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs"));
                        }, true)
                );
            }
            else
            {
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                        {
                            var featureGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "FreeSpinMultiplier").ToList();
                            var featureScene = _root.FindById<Node>("FSmultiplier");
                            if (featureGroup != null && featureGroup.Count != 0)
                            {
                                featureScene.StateMachine.SendEvent(new ParamEvent<string>("show"));

                            }
                        }
                        , true)
                );
            }
        }

        /// <summary>
        /// The work runs inside the action rather than when it is built, so the response is read at
        /// the moment the action executes.
        /// </summary>
        private AbstractAction MultiplyOnInit()
        {
            return new SequenceAction(new FuncIntervalAction(() =>
            {
                var featureGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "FreeSpinMultiplier").ToList();

                var providerIndex = (Container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot.PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider);

                // Multiplies only when all three hold: a multiplier group exists, there is a
                // current free-spins group, and that group's UsedCount is non-zero. For example,
                // UsedCount 3 means spins have already been played and the multiplier is
                // re-applied, while UsedCount 0 leaves it alone.
                if (featureGroup != null && featureGroup.Count != 0 && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount != 0)
                {
                    providerIndex.Multiply();
                }
            }, true));
        }

        /// <summary>
        /// Undoes the free-spins state. It hides the multiplier panel, unmultiplies the jackpot
        /// counter, refreshes its values at once, and resets the reel background.
        /// </summary>
        private AbstractAction EndFsAction()
        {
            return new SequenceAction(new FuncIntervalAction(() =>
            {
                var featureGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "FreeSpinMultiplier").ToList();
                // featureGroup is read but not used in what follows. The unmultiply runs whether
                // or not a multiplier group is present.
                var providerIndex = (Container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot.PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider);
                var featureScene = _root.FindById<Node>("FSmultiplier");

                // Sends "hide" only if the panel's first active state is not "default". A panel
                // that was never shown is left alone.
                if (featureScene.StateMachine != null && featureScene.StateMachine.GetActiveStates().FirstOrDefault()?.Id != "default")
                {
                    featureScene.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }

                providerIndex.UnMultiply();
                providerIndex.UpdateJackpotValuesZeroDuration();
                _root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("default"));
            }, true));
        }

        /// <summary>
        /// Acts only on the spin whose FreeSpinsInfo.Event is "started". A missing FreeSpinsInfo
        /// also yields a zero-length action.
        /// </summary>
        private AbstractAction FeatureActivator()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started") return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();

            actions.Add(new SequenceAction(
                new FuncIntervalAction(() => _root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs")), true)
            ));

            var featureGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "FreeSpinMultiplier").ToList();
            // With a multiplier group, the panel is shown. Without one, a panel left showing from
            // before is hidden, so a new round never inherits an old multiplier display.
            if (featureGroup != null && featureGroup.Count != 0)
            {
                var featureScene = _root.FindById<Node>("FSmultiplier");

                actions.Add(new SequenceAction(
                    new FuncIntervalAction(() => featureScene.StateMachine.SendEvent(new ParamEvent<string>("show")), true)
                ));
            }
            else
            {
                var featureScene = _root.FindById<Node>("FSmultiplier");

                actions.Add(new SequenceAction(
                    new FuncIntervalAction(() =>
                        {
                            if (featureScene.StateMachine != null && featureScene.StateMachine.GetActiveStates().FirstOrDefault()?.Id != "default")
                            {
                                featureScene.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                            }
                        }, true)
                ));
            }

            return new SequenceAction(actions);
        }


        /// <summary>
        /// Chooses among three outcomes on acceleration. An "upgradeFreespins" group plays the
        /// overlap animation, swaps the icons and multiplies the jackpot. A plain free-spins start
        /// only multiplies. Anything else does nothing.
        /// </summary>
        private AbstractAction AddWildAction()
        {
            var featureGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "upgradeFreespins").ToList();

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && featureGroup != null && featureGroup.Count != 0)
            {
                var featureScene = _root.FindById<Node>("freespins_overlap");
                // The provider is resolved while the action is built, and the lambdas below
                // capture it.
                var jackpotProvider = Container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot.PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider;

                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        featureScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }, true)
                    ,
                    new EmptyIntervalAction(((featureScene.StateMachine.FindStateById("anim").EnterAction) as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() =>
                    {
                        // The icons are swapped before the overlap goes back to "default", so the
                        // new icons are already on the reels when the overlay clears.
                        ChangeIcons();
                        featureScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        jackpotProvider.Multiply();
                        jackpotProvider.UpdateJackpotValuesZeroDuration();

                    }, true));
            }
            else
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                var jackpotProvider = Container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot.PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider;
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        jackpotProvider.Multiply();
                        jackpotProvider.UpdateJackpotValuesZeroDuration();
                    }, true));
            }
            else return new EmptyIntervalAction(0);
        }


        /// <summary>
        /// Rewrites the stopped grid in place. Every visible cell gets a fixed icon by its
        /// position, and the rows above the visible area are then adjusted.
        /// </summary>
        private void ChangeIcons()
        {
            var rc = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;
            for (var i = 0; i < rc; i++)
            {
                var reel = i % _reelEngine.ReelConfig.ReelCount;
                var line = i / _reelEngine.ReelConfig.ReelCount;
                var entity = _reelEngine.GetStopedEntities((int)reel, (int)line, true).FirstOrDefault();
                var icontNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));

                // The old icon node goes back to the provider before a new one is taken, so the
                // node the entity held is released rather than left attached.
                _iconResourceProvider.ReturnIcon(new List<Node> { icontNode });


                // The three index sets split positions 0 to 14 with no overlap. Each cell from 0
                // to 14 gets exactly one of DrawableIndex 14, 15 or 16 and the matching "icon_N"
                // node.
                if (i == 1
                    || i == 4
                    || i == 5
                    || i == 10
                    || i == 13)
                {
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 14);
                    var node = _iconResourceProvider.GetIconNodes($"icon_{14}").FirstOrDefault();
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), node);
                }

                if (i == 0
                    || i == 2
                    || i == 6
                    || i == 12
                    || i == 14)
                {
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 15);
                    var node = _iconResourceProvider.GetIconNodes($"icon_{15}").FirstOrDefault();
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), node);
                }

                if (i == 3
                    || i == 7
                    || i == 8
                    || i == 9
                    || i == 11)
                {
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 16);
                    var node = _iconResourceProvider.GetIconNodes($"icon_{16}").FirstOrDefault();
                    entity.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), node);
                }

                // The value description is removed after the swap so the new icon does not carry
                // values from the symbol it replaced.
                if(entity.HasComponent<IconWithValues.IconValueDescription>(_reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                {
                    entity.RemoveComponent("IconValueDescription");
                }
            }

            // Walks the extra lines above each reel at negative line offsets, from -1 to
            // -AdditionalUpLines.
            for (var reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
            {
                for (var line = 1; line <= _reelEngine.InternalConfig.AdditionalUpLines; line++)
                {
                    var entities = _reelEngine.GetReelStopedEntities(reel, -line, true);

                    foreach (var entity in entities)
                    {
                        var value = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // Any entity there whose DrawableIndex is in the listed set is set to 8.
                        // Only its drawable index changes, and its icon node is left untouched.
                        if (value == 14 || value == 15 || value == 24 || value == 25 || value == 26 || value == 34 || value == 35 || value == 36 || value == 45 || value == 46)
                        {
                            entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 8);
                        }
                    }
                }


            }


        }


    }


}
