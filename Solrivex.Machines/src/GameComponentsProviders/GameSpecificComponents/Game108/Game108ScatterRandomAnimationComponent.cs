/*
 * Each spin, when the response arrives, a random roll can choose to hide symbol 1 by rewriting it
 * to 2 in the response. The original symbols are kept in InitialViewReels, and the hidden cell is
 * remembered for later. StartHorusAnimation then plays the "horus" sequence on its own activator,
 * and near its end reveals an animated symbol 1 entity at that cell. On Stop,
 * ChangeStaticIconOnStop waits for that sequence to finish and then sets DrawableIndex on the
 * cell's entities. Spins with no symbol 1 can instead roll for a fake animation. Accelerate
 * removes the revealed entities, and ImmediatelyStop cuts short the first part of the sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    public class Game108ScatterRandomAnimationComponent
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly global::ReelEngine.GameComponents.ReelsEngine ReelEngine;

        protected readonly ServiceContainer _container;
        private readonly Node _gameNode;

        /// <summary>
        /// Both chances are percentages tested against Random.Next(100), so a value of 50 passes
        /// for rolls 0 to 49, which is half the spins.
        /// </summary>
        private readonly int _animationChance;
        private readonly int _fakeAnimationChance;

        public bool AnimationEnabled
        {
            get { return _animationEnabled; }
        }

        public bool FakeAnimationEnabled
        {
            get { return _fakeAnimationEnabled; }
        }


        private bool _animationEnabled;
        private bool _fakeAnimationEnabled;
        /// <summary>
        /// Holds a flat cell index that is split back into reel and line by dividing by ReelCount.
        /// </summary>
        private int _scatterPosition;
        /// <summary>
        /// This is the first part of the horus sequence, the only part that ImmediatelyStop ends.
        /// </summary>
        private AbstractAction _animationAction;
        private AbstractAction _fireAction;

        /// <summary>
        /// Plays the horus sequence apart from the caller's action chain, since StartHorusAnimation
        /// itself returns a zero-length action.
        /// </summary>
        private ActionActivator _activator;

        private SpinViewController _spinController;
        private GameTimeAccelerationProvider _fastSpinsController;
        private List<List<int>> _initialViewReels;

        /// <summary>
        /// A copy of the response's view reels taken before symbol 1 is rewritten to 2.
        /// </summary>
        public List<List<int>> InitialViewReels
        {
            get { return _initialViewReels; }
        }

        /// <summary>
        /// The controller is resolved on first use rather than in the constructor.
        /// </summary>
        private SpinViewController SpinController
        {
            get
            {
                if (_spinController == null)
                {
                    _spinController = _container.GetService<SpinViewController>();
                }
                return _spinController;
            }
        }

        public Game108ScatterRandomAnimationComponent(ServiceContainer container)
        {
            _initialViewReels = new List<List<int>>();
            _container = container;
            _fastSpinsController = container.GetService<GameTimeAccelerationProvider>();
            var props = container.GetService<IClientProperties>();

            _animationChance = props.Get("machines.game108ScatterAnimationChance", 50);
            _fakeAnimationChance = props.Get("machines.game108ScatterFakeAnimationChance", 50);
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            ReelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _activator = new ActionActivator(_gameNode.Game);
            // ChangeScatters is added before PrepareFakeAnimation. The fake roll therefore sees
            // this spin's _animationEnabled, and with it a real animation always excludes a fake
            // one.
            _gameStateMachine.WaitRequest.Exited += ChangeScatters;
            _gameStateMachine.WaitRequest.Exited += PrepareFakeAnimation;
            _gameStateMachine.Accelerate.Entered += () => ReelEngine.RemoveEntitiesByFilter("ScatterTransform");
            // The icon update is placed before the existing Stop enter action, so it completes
            // first.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(ChangeStaticIconOnStop),
                _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.ImmediatelyStop.Entered += () => {
                // This ends only the first part and resets the background; the second part, once
                // started, is left to run.
                if (_animationAction != null && _animationAction.IsDone == false)
                {
                    _gameNode.FindById("bg").StateMachine.SendEvent(new ParamEvent<string>("scatter_default"));
                    _animationAction.End();
                    _animationAction = null;
                }
            };
        }

        private void PrepareFakeAnimation()
        {
            var response = _gameStateMachine.CurrentResponse;
            var random = new Random();
            // A fake plays only when there is no real animation, the roll passes, view reels
            // exist, no cell holds symbol 1, and there is no "nudgesReel" group.
            _fakeAnimationEnabled = !_animationEnabled && random.Next(100) < _fakeAnimationChance
                                    && response.ViewReels != null && !response.ViewReels.Any(r => r.Any(l => l == 1))
                                    && (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "nudgesReel"));
        }

        private void ChangeScatters()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.ViewReels == null)
            {
                // With no view reels, the copy and _animationEnabled keep their values from the
                // previous spin.
                return;
            }
            // The copy is taken before the rewrite below, so it still holds the symbol 1 entries.
            _initialViewReels.Clear();
            for (int i = 0; i < response.ViewReels.Count; i++)
            {
                _initialViewReels.Add(new List<int>());
                for (int j = 0; j < response.ViewReels[i].Count; j++)
                {
                    _initialViewReels[i].Add(response.ViewReels[i][j]);
                }
            }

            var random = new Random();
            // The roll only counts when at least one cell holds symbol 1.
            _animationEnabled = random.Next(100) < _animationChance
                                && response.ViewReels.Any(r => r.Any(l => l == 1));

            if (!_animationEnabled)
            {
                return;
            }

            for (int i = 0; i < response.ViewReels.Count; i++)
            {
                for (int j = 0; j < response.ViewReels[i].Count; j++)
                {
                    // Every symbol 1 is rewritten in the response itself, but only the last one
                    // found, by reel and then by line, is kept as the reveal cell.
                    if (response.ViewReels[i][j] == 1)
                    {
                        response.ViewReels[i][j] = 2;
                        _scatterPosition = ReelEngine.GetPosition(i, j);
                    }
                }
            }
        }

        /// <summary>
        /// The first part fires the "scatter" states, waits 1000 ms, enables the stop button and
        /// waits another 1550 ms. The second part waits 400 ms only at normal speed. It then ends
        /// the scatter and starts the glow for the cell, and after 75 ms reveals the icon. After
        /// 425 ms more it resets the nodes, then waits for the reels to stop.
        /// </summary>
        public AbstractAction StartHorusAnimation()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            List<AbstractAction> actions2 = new List<AbstractAction>();
            var horus = _gameNode.FindById("horus");
            var bg = _gameNode.FindById("bg");
            var shineScatter = _gameNode.FindById("shineScatter");
            actions.Add(new FuncIntervalAction(() =>
            {
                horus.StateMachine.SendEvent(new ParamEvent<string>("scatter"));
                bg.StateMachine.SendEvent(new ParamEvent<string>("scatter"));
                if (_fastSpinsController.IsFastSpinsEnabled)
                {
                    //Increase speed of animation
                    bg.TransformModel.TimeScale = 1.15f;
                }
            }));
            actions.Add(new EmptyIntervalAction(1000));
            actions.Add(new FuncIntervalAction(() =>
            {
                SpinController.EnableStopButton();
            }));
            actions.Add(new EmptyIntervalAction(1550));
            if (!_fastSpinsController.IsFastSpinsEnabled)
            {
                //Animation time at real speed
                actions2.Add(new EmptyIntervalAction(400));
            }

            //Sent to show again Scatter and turn off the hidden animation
            actions2.Add(new FuncIntervalAction(() =>
            {
                horus.StateMachine.SendEvent(new ParamEvent<string>("end_scatter"));
                //Turn on animation Glow
                shineScatter.StateMachine.SendEvent(new ParamEvent<string>($"shine_{_scatterPosition}"));
            }));
            actions2.Add(new EmptyIntervalAction(75));
            //Replace the current Scatter with an animated one
            actions2.Add(CreateChangeIconAction());
            actions2.Add(new EmptyIntervalAction(425));
            actions2.Add(new FuncIntervalAction(() =>
            {
                horus.StateMachine.SendEvent(new ParamEvent<string>("default"));
                //Turn off animation Glow
                shineScatter.StateMachine.SendEvent(new ParamEvent<string>("default"));
                if (_fastSpinsController.IsFastSpinsEnabled)
                {
                    //cancel the effect of accelerated background animation
                    bg.TransformModel.TimeScale = 1f;
                }
            }));
            // This keeps the activator's action from being done until the reels have stopped, and
            // ChangeStaticIconOnStop waits on exactly that.
            actions2.Add(new ConditionAction(() => ReelEngine.IsSlotStoped));
            _animationAction = new SequenceAction(actions);
            _fireAction = new SequenceAction(actions2);

            // Each call replaces the activator's action with a new sequence built for this spin.
            _activator.Action = new SequenceAction(_animationAction, _fireAction);

            _activator.Start();
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Unlike the real animation, this 2000 ms sequence is returned to the caller, so it plays
        /// inside the caller's action chain.
        /// </summary>
        public AbstractAction StartHorusFakeAnimation()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            var horus = _gameNode.FindById("horus");

            actions.Add(new FuncIntervalAction(() =>
            {
                horus.StateMachine.SendEvent(new ParamEvent<string>("anim_2"));
            }));
            actions.Add(new EmptyIntervalAction(2000));
            actions.Add(new FuncIntervalAction(() =>
            {
                SpinController.EnableStopButton();
                horus.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }));

            return new SequenceAction(actions);
        }

        public AbstractAction CreateChangeIconAction()
        {
            var actions = new List<AbstractAction>();

            var reelIndex = (int)(_scatterPosition % ReelEngine.ReelConfig.ReelCount);
            var lineIndex = (int)(_scatterPosition / ReelEngine.ReelConfig.ReelCount);

            // The entity shows symbol 1 and carries the "ScatterTransform" tag that the Accelerate
            // handler removes; it starts hidden.
            var entity = ReelEngine.CreateEntity(reelIndex, lineIndex, 1, "ScatterTransform");
            var offset = ReelEngine.InternalConfig.ReelsOffset[reelIndex];
            // Screen position is the symbol size times the index plus that reel's offset; for
            // example, a width of 200, reel 2 and an X offset of 10 give 410.
            entity.AddComponent("Position",
                new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X, ReelEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));
            entity.AddComponent("Visible", false);

            // Registers the entity, starts its "show" animation and makes it visible, then stops
            // the animation after symbol 1's "show" duration.
            actions.Add(new SequenceAction(
                new FuncIntervalAction(() => entity.Register()),
                new SequenceAction(
                    new FuncIntervalAction(() => ReelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "show")),
                    new FuncIntervalAction(() => entity.AddComponent("Visible", true)),
                    new SequenceAction(
                        new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetAnimDurationByIconId(1, "show")),
                        new FuncIntervalAction(() => ReelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "show"))
                    )
                )
            ));

            return new SequenceAction(actions);
        }

        public AbstractAction ChangeStaticIconOnStop()
        {
            // Without a real animation this spin, Stop gets a zero-length action.
            if (AnimationEnabled == false)
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            // Waits until the horus sequence, including its wait for the reels to stop, has
            // finished.
            actions.Add(new ConditionAction(()=> _activator == null || _activator.Action.IsDone));

            var reelIndex = (int)(_scatterPosition % ReelEngine.ReelConfig.ReelCount);
            var lineIndex = (int)(_scatterPosition / ReelEngine.ReelConfig.ReelCount);
            var entityCacheHolder = ReelEngine.EntityCacheHolder;

            actions.Add(new ParallelAction(
                new SequenceAction(
                    new FuncIntervalAction(() => {
                        //For each Symbol on that position
                        List<Entity> iconEntitiesOnThisPosition = entityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, true);
                        foreach (Entity entity in iconEntitiesOnThisPosition)
                        {
                            // Change Weight of Icons to 1, to controll Swap Scatter Icon
                            entity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 1);
                        }
                    })
                )
            ));
            return new SequenceAction(actions);
        }
    }
}
