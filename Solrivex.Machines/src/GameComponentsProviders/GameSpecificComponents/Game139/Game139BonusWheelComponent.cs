/*
 * When the current spin response has a special symbol group of type "Wheel", this plays a
 * bonus-wheel sequence before the normal enter action of the InitCompleted and BeginFreeSpins
 * states. PlayBonus builds that sequence as one action chain. It highlights visible symbols with
 * ids 21 to 25 when there are at least three, shows a wheel scene and hides the footer. It then
 * waits for a button click and removes the scene again. The click handler and the waiting step are
 * linked through the shared _task field, which the click completes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common;
using Pulse.Scene;
using Pulse;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponents;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
    public class Game139BonusWheelComponent
    {
        GameStateMachine<ISpinResponse> _gameStateMachine;
        readonly Node _gameNode;
        ServiceContainer _container;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Completed by the wheel button's click handler, which releases the awaiting step in the
        /// sequence. The handler then sets it to null, so a repeated click finds nothing to
        /// complete.
        /// </summary>
        TaskCompletionSource<object> _task;
        protected readonly SolrivexGameResourcesProvider _slotResourcesProvider;
        protected readonly MultiSceneReelsEngine _reelsEngine;
        public Game139BonusWheelComponent(ServiceContainer c)
        {
            _container = c;
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;;
            _gameNode = c.GetService<ISlotGame>().GameNode;
            _iconSoundModel = c.GetService<ReelEngine.GameComponentsProviders.IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = c.GetService<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsEngine = (MultiSceneReelsEngine)c.GetService<ISlotGameEngineProvider>().GameEngine;

            _slotResourcesProvider = c.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;

            // The bonus is placed ahead of the state's existing enter action, so the original
            // behaviour runs only after the whole wheel sequence has finished. PlayBonus is passed
            // as a delegate, not called, so it reads the response that is current when the state
            // is entered.
            _gameStateMachine.InitCompleted.EnterAction = new SequenceAction(
                new LazyAction(PlayBonus),
                _gameStateMachine.InitCompleted.EnterAction);

            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                new LazyAction(PlayBonus),
                _gameStateMachine.BeginFreeSpins.EnterAction);
        }
        AbstractAction PlayBonus()
        {
            var s = _gameStateMachine.CurrentResponse;
            // With no Wheel group, a zero-length action lets the state proceed unchanged.
            if (s.SpecialSymbolGroups == null || !s.SpecialSymbolGroups.Any(g => g.Type == "Wheel"))
                return new EmptyIntervalAction(0);

            // Prize index used for the wheel's stop state: a CollectCount of 4 selects "stop_4",
            // and a null count gives "stop_0".
            var prize = s.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Wheel").CollectCount ?? 0;
            List<AbstractAction> abl = new List<AbstractAction>();
            // Keeps the parallel group non-empty when no symbols qualify for highlighting.
            abl.Add(new EmptyIntervalAction(0));

            if (s.ViewReels != null)
            {
                // Counts every visible cell holding a symbol id from 21 to 25 inclusive.
                // Highlighting happens only when the count is three or more, so two such symbols
                // produce no animation at all.
                int counter = 0;
                for (int i = 0; i < s.ViewReels.Count; i++)
                {
                    for (int j = 0; j < s.ViewReels[i].Count; j++)
                    {
                        if (s.ViewReels[i][j] >= 21 && s.ViewReels[i][j] <= 25)
                        {
                            counter++;
                        }
                    }
                }

                if (counter >= 3)
                {
                    for (int i = 0; i < s.ViewReels.Count; i++)
                    {
                        for (int j = 0; j < s.ViewReels[i].Count; j++)
                        {
                            if (s.ViewReels[i][j] >= 21 && s.ViewReels[i][j] <= 25)
                            {
                                List<AbstractAction> aa = new List<AbstractAction>();
                                // Each matching cell gets its own sequence: start "anim_win" and
                                // the sound, hold for 2000 ms, then stop both. All these sequences
                                // run in parallel, so they share the same two seconds.
                                Entity entity = _reelsEngine.GetStopedEntities(i, j).FirstOrDefault();
                                aa.Add(new FuncIntervalAction(() =>
                                {
                                    _reelsEngine.StartAnimation(entity, "anim_win");
                                    // The same sound instance is shared by every highlighted cell,
                                    // so stopping before playing restarts it instead of layering
                                    // it.
                                    _reelsSoundModel.GetSoundInstance("watermark_win").Stop();
                                    _reelsSoundModel.GetSoundInstance("watermark_win").Play();
                                }, true));
                                aa.Add(new EmptyIntervalAction(2000));
                                aa.Add(new FuncIntervalAction(() =>
                                {
                                    _reelsEngine.StopAnimation(entity, "anim_win");
                                    _reelsSoundModel.GetSoundInstance("watermark_win").Stop();
                                }, true));
                                abl.Add(new SequenceAction(aa));
                            }
                        }
                    }
                }
            }

            var loader = _container.GetService<ISlotContentManagerProvider>();
            // The scene is loaded and attached when the sequence is built, before any highlighting
            // plays. It gets the highest possible draw order.
            var wheelScene = loader.LoadNodeFromContentManagerByAspect(loader.GetSlotContentManager(), "wheel_mobile.scene");
            wheelScene.DrawOrder = int.MaxValue;
            _gameNode.AddChild(wheelScene);
           
            var wheel = wheelScene.FindById("wheel");
            var wheel_stop = wheelScene.FindById("wheel_stop");
            var wheelBtn = wheelScene.FindById<ButtonNode>("wheelBtn");
            // Switches the button to "layout" and the stop node to the prize state, then completes
            // the pending task. The guard prevents calling SetResult on a source that is absent or
            // already completed.
            wheelBtn.Clicked += () =>
            {
                wheelBtn.StateMachine.SwitchToState("layout");
                wheel_stop.StateMachine.SwitchToState($"stop_{prize}");
                if (_task != null && _task.Task != null && !_task.Task.IsCompleted)
                {
                    _task.SetResult(null);
                    _task = null;
                }
            };

            List<AbstractAction> aba = new List<AbstractAction>();
            // Highlighting runs first; the next step starts only when the longest parallel
            // sequence ends.
            aba.Add(new ParallelAction(abl));

            // Created before the awaiting step. The lazy wrapper reads _task only when it runs, so
            // it waits for the click. If _task is already null by then, it uses an
            // already-completed task and does not block.
            _task = new TaskCompletionSource<object>();
            aba.Add(new FuncIntervalAction(() =>
            {
                wheel.StateMachine.SwitchToState("show");
                 _slotResourcesProvider.Footer.Active = _slotResourcesProvider.Footer.Visible =false;
            }, true));
            aba.Add(new EmptyIntervalAction(800));
            if (_task != null) aba.Add(new LazyAction(() => new AwaitableAction(_task?.Task ?? Task.FromResult<object>(null))));
            // Fixed 9000 ms pause after the click before the wheel is told to hide.
            aba.Add(new EmptyIntervalAction(9000));
            aba.Add(new FuncIntervalAction(() =>
            {
                wheel.StateMachine.SwitchToState("hide");
            }, true));
            aba.Add(new EmptyIntervalAction(800));
            // Runs 800 ms after "hide". It detaches and deinitializes the scene, then restores the
            // footer that was hidden when the wheel was shown.
            aba.Add(new FuncIntervalAction(() =>
            {
                _gameNode.RemoveChild(wheelScene);
                wheelScene.Deinitialize();
                wheelScene = null;
                _slotResourcesProvider.Footer.Active = _slotResourcesProvider.Footer.Visible =true;

            }, true));
            return new SequenceAction(aba);
        }
    }
}
