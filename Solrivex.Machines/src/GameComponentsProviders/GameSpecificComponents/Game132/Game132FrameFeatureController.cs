/*
 * Drives a frame feature on top of the reel state machine by wrapping the enter actions of the
 * Stop, Animation, Accelerate and EndFreeSpinsPopup states and by handling entry to
 * WaitAccelerationComplete, so all of its work runs inside the normal spin flow. When a response
 * carries "innerGroup" special symbol groups and an InternalMultiSpinGroup in AdditionalData,
 * ChangeIcons turns full-column icons into frame variants and updates a counter label. The balance
 * updater is locked when WaitAccelerationComplete is entered and there are two groups. It is
 * unlocked in ChangeIcons or after the win animation when the group count is zero, or on a fake
 * response. Accelerate clears the label again for the next spin.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;
using System;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
    internal class Game132FrameFeatureController
        : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// The explicit cast in the constructor throws InvalidCastException if the engine is not a
        /// MultiSceneReelsEngine.
        /// </summary>
        MultiSceneReelsEngine _reelEngine;

        protected readonly Pulse.ServiceContainer _container;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        private Node _gameNode;
        private Node _root;
        private Node _label;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private IBalanceUpdater _balanceUpdater;

        public Game132FrameFeatureController(Pulse.ServiceContainer container)
            : base(container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _balanceUpdater = container.GetService<IBalanceUpdater>();

            var gameNode = Container.GetService<ISlotGame>().GameNode;

            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // Requires the resources provider to be a GameResourcesProvider; otherwise the "as"
            // cast yields null and reading SlotNode throws.
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // The "label" node under the slot root holds the win_txt text and the icon_0, icon_1
            // and icon_2 children that show the counter.
            _label = _root.FindById("label");

            // Null if the registered provider does not implement IMultiSceneIconResourceProvider;
            // it is only passed on to CreateEntity.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // ChangeIcons runs before the original Stop action. The call is wrapped in LazyAction
            // so that it runs when the action runs, not here in the constructor, because it reads
            // the current response.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => ChangeIcons()), _gameStateMachine.Stop.EnterAction);

            // Appended after the original Animation action, so the balance is released only after
            // the win animation sequence.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(_gameStateMachine.Animation.EnterAction,
                new LazyAction(() => new FuncIntervalAction(() => OnAnimationExited())));

            // Inserts an empty interval of 1000 before the original end-of-free-spins popup
            // action.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(new EmptyIntervalAction(1000), _gameStateMachine.EndFreeSpinsPopup.EnterAction);

            // At the start of the next spin, the label and its three icon slots go back to
            // "default" before the original Accelerate action runs, clearing the previous counter.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() =>
            {
                _label.StateMachine.SendEvent(new ParamEvent<string>("default"));
                _label.FindById("icon_0").StateMachine.SendEvent(new ParamEvent<string>("default"));
                _label.FindById("icon_1").StateMachine.SendEvent(new ParamEvent<string>("default"));
                _label.FindById("icon_2").StateMachine.SendEvent(new ParamEvent<string>("default"));
            })), _gameStateMachine.Accelerate.EnterAction);

            // Unsubscribed in Deinitialize.
            _gameStateMachine.WaitAccelerationComplete.Entered += LockBalanceIfRequired;
        }

        /// <summary>
        /// Locks the balance at TotalWin only when there are inner groups and exactly two frame
        /// groups, and only outside free spins or on the spin that starts them. The matching
        /// unlocks are in OnAnimationExited and ChangeIcons, and neither of them unlocks when the
        /// count is one or two.
        /// </summary>
        private void LockBalanceIfRequired()
        {
            var specGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                        ?.Where(x => x.Type == "innerGroup").ToList();
            var frameData = _gameStateMachine.CurrentResponse?.AdditionalData as InternalMultiSpinGroup;

            if (specGroups is not null && specGroups.Any() && frameData is not null && frameData.Groups is not null)
            {
                if (frameData.Groups.Count == 2 && (!CurrentResponse.IsFreeSpins || (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo?.Event == "started")))
                {
                    _balanceUpdater.LockBalance(_gameStateMachine.CurrentResponse.TotalWin);
                }
            }
        }

        /// <summary>
        /// Runs after the Animation state's own enter action and decides whether the balance can be
        /// shown again.
        /// </summary>
        private void OnAnimationExited()
        {
            var response = _gameStateMachine.CurrentResponse;

            // A fake response always releases the lock, whatever the frame data holds.
            if (response.IsFakeResponse)
            {
                _balanceUpdater.UnlockBalance();
                _balanceUpdater.ResumeUpdateWithDisplayed(false);
            }
            else if (!response.IsRespin && (!response.IsFreeSpins || (response.IsFreeSpins && response.FreeSpinsInfo.Event == "started")))
            {
                // Balance updates resume without an update while fast spins are enabled.
                var shouldUpdate = !Container.GetService<FastSpinsController>().IsFastSpinsEnable;
                
                var frameData = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

                // Only a group count of zero resumes here. Counts of one or two leave the balance
                // locked.
                if (frameData is not null && frameData.Groups is not null && frameData.Groups?.Count == 0)
                {
                    _balanceUpdater.UnlockBalance();
                    _balanceUpdater.ResumeUpdate(shouldUpdate);
                }
            }
        }

        /// <summary>
        /// Builds the action played on entering Stop. Icon transformations run in parallel first,
        /// then the counter label is updated in the "secondLine" sequence.
        /// </summary>
        private AbstractAction ChangeIcons()
        {
            // Resets "fade_static_icons" on every stop, even when the feature is not active.
            _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));
            
            var specGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                        ?.Where(x => x.Type == "innerGroup").ToList();
            var frameData = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            // Without inner groups or multi-spin group data in AdditionalData there is nothing to
            // change.
            if (specGroups is null || !specGroups.Any() || frameData?.Groups is null)
                return new EmptyIntervalAction(0);

            // The label is shown with "2" by default. Each count then sets its own value: count 2
            // gives "1" at once, count 1 gives "2" and count 0 gives "3", the last two only after
            // the icon animations.
            _label.FindById<Pulse.Scene.BitmapTextNode>("win_txt").Text = "2";
            _label.StateMachine.SendEvent(new ParamEvent<string>("show"));

            if(frameData.Groups.Count == 2)
            {
                _label.FindById<Pulse.Scene.BitmapTextNode>("win_txt").Text = "1";
                _label.FindById("icon_0").StateMachine.SendEvent(new ParamEvent<string>("icon" + specGroups.FirstOrDefault().SymbolId.ToString()));
            }

            // With two groups no icons are transformed, so nothing further is scheduled.
            if (frameData is not null && frameData.Groups.Count == 2)
                return new EmptyIntervalAction(0);

            // The leading zero-length interval keeps the sequence non-empty when no other step is
            // added.
            var secondLine = new List<AbstractAction>();
            secondLine.Add(new EmptyIntervalAction(0));
            secondLine.Add(new SequenceAction(
                new FuncIntervalAction(() => {
                    if (frameData.Groups.Count == 1)
                    {
                        _label.FindById<Pulse.Scene.BitmapTextNode>("win_txt").Text = "2";
                        _label.FindById("icon_1").StateMachine.SendEvent(new ParamEvent<string>("icon" + specGroups.FirstOrDefault().SymbolId.ToString()));
                    }
                    if (frameData.Groups.Count == 0)
                    {
                        _label.FindById<Pulse.Scene.BitmapTextNode>("win_txt").Text = "3";
                        _label.FindById("icon_2").StateMachine.SendEvent(new ParamEvent<string>("icon" + specGroups.FirstOrDefault().SymbolId.ToString()));

                        // At count zero the balance is unlocked here, outside free spins or on
                        // their starting spin. OnAnimationExited can unlock again later for the
                        // same response.
                        if (!CurrentResponse.IsFreeSpins || (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo?.Event == "started"))
                        {
                            _balanceUpdater.UnlockBalance();
                            _balanceUpdater.ResumeUpdate(true);
                        }
                    }
                })));

            // Holds one transformation per qualifying position; all of them start together in the
            // ParallelAction.
            var icons = new List<AbstractAction>();
            icons.Add(new EmptyIntervalAction(0));

            foreach (var spec in specGroups)
            {
                foreach (var pos in spec.Positions)
                {
                    var reel = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                    var line = (int)(pos / _reelEngine.ReelConfig.ReelCount);
                    var finalPosition = _reelEngine.GetPosition(reel, line);
                    var idInFrame = spec.SymbolId ?? 0;

                    if (line == 0) 
                        idInFrame = idInFrame * 100; 
                    else 
                        idInFrame = idInFrame * 100 + line;

                    // If the entity at the final position reports a different LineIndex, the
                    // fallback scans all entities for one whose ReelIndex and LineIndex match.
                    var entity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(finalPosition).FirstOrDefault();

                    if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex")) != line)
                    {
                        entity = _reelEngine.EntityEngine.GetAllEntities().Array
                            .Where(e =>
                                e.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex"))
                                && e.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex")) == reel
                                && e.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex"))
                                && e.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex")) == line
                            ).ToList().FirstOrDefault();
                    }

                    var animDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "show");
                    var animDurationHide = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "hide");

                    // Matches only when the group covers rows 0, 1 and 2 of this position's
                    // column, checked with a fixed column count of 5. Positions without such a
                    // full column get no action.
                    if (spec.Positions.Any(p => p/5 == 0 && p % 5 == pos % 5) && 
                        spec.Positions.Any(p => p/5 == 1 && p % 5 == pos % 5) && 
                        spec.Positions.Any(p => p/5 == 2 && p % 5 == pos % 5) && 
                        line == 0)
                    {
                        // For the top row, an invisible "ExtraSymbol" overlay carrying the frame
                        // id is created at the original entity's Position.
                        Entity newEntity = _reelEngine.CreateEntity(reel, line,
                            idInFrame, _iconResourceProvider, new[] { "ExtraSymbol" }
                        );

                        var position = _reelEngine.InternalConfig.ReelsOffset[reel];

                        newEntity.AddComponent("Position", entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")));
                        newEntity.AddComponent<bool>("Visible", false);

                        icons.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                // The overlay is registered and plays "show" while the original
                                // plays "hide". The "transform" sound is stopped before Play so
                                // that it restarts for each column.
                                newEntity.Register();
                                newEntity.AddComponent<bool>("Visible", true);
                                _reelEngine.StartAnimation(newEntity, "show");
                                _reelEngine.StartAnimation(entity, "hide");

                                _reelsSoundModel.GetSoundInstance("transform").Stop();
                                _reelsSoundModel.GetSoundInstance("transform").Play();
                            }),
                            new EmptyIntervalAction(animDurationHide),
                            new FuncIntervalAction(() =>
                            {
                                // Once the hide duration has passed, the original entity switches
                                // to the frame drawable.
                                entity.AddComponent<int>("DrawableIndex", idInFrame);
                                _reelEngine.StopAnimation(entity, "hide");
                                _reelsSoundModel.GetSoundInstance("transform").Stop();
                            }),
                            new FuncIntervalAction(() =>
                            {
                                // The overlay is hidden and unregistered, then the entity cache is
                                // refreshed in Replace mode for the original entity.
                                newEntity.AddComponent<bool>("Visible", false);
                                newEntity.Unregister();
                            }),
                            new UpdateEntityCacheAction(_container, entity, reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace, reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace)
                        ));
                    }
                    else if(spec.Positions.Any(p => p/5 == 0 && p % 5 == pos % 5) && 
                        spec.Positions.Any(p => p/5 == 1 && p % 5 == pos % 5) && 
                        spec.Positions.Any(p => p/5 == 2 && p % 5 == pos % 5) && 
                        line != 0)
                    {
                        // Lower rows of a full column only hide, wait for the hide duration and
                        // swap their DrawableIndex, with no overlay and no cache refresh.
                        icons.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                _reelEngine.StartAnimation(entity, "hide");
                            }),
                            new EmptyIntervalAction(animDurationHide),
                            new FuncIntervalAction(() =>
                            {
                                _reelEngine.StopAnimation(entity, "hide");
                                entity.RemoveComponent("DrawableIndex");
                                entity.AddComponent<int>("DrawableIndex", idInFrame);
                            }))
                        );
                    }
                }
            }

            // When the response has no win lines, a 300 pause is added after the label update.
            if (frameData is not null && frameData.Groups is not null && _gameStateMachine.CurrentResponse.WinLines is not null && _gameStateMachine.CurrentResponse.WinLines.Count == 0)
                secondLine.Add(new EmptyIntervalAction(300));

            // The label update waits until every icon transformation has finished.
            return new SequenceAction(new ParallelAction(icons), new SequenceAction(secondLine.ToList()));
        }

        /// <summary>
        /// Detaches the WaitAccelerationComplete handler before base cleanup, guarding against a
        /// missing state machine or state.
        /// </summary>
        protected override void Deinitialize()
        {
            if (_gameStateMachine != null && _gameStateMachine.WaitAccelerationComplete != null)
            {
                _gameStateMachine.WaitAccelerationComplete.Entered -= LockBalanceIfRequired;
            }

            base.Deinitialize();
        }
    }
}
