/*
 * Shows prize panels in the bonus reel lanes from the response's ReelPrize symbol groups and
 * toggles a feature lock overlay around free spins. The constructor splices lazily built actions
 * into several entry actions of the game state machine. On Init it places one panel per group
 * once, and on Stopping it slides a fresh panel in over the current one before the original
 * stopping action. On Accelerate it may show the lock, and on free spins recovery and bonus end it
 * may hide it. Panels are found by the Id currentPanel inside each featureBonus_N holder, so each
 * lane carries one panel with that Id from spin to spin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    /// <summary>
    /// Handles moving on 108's primary features
    ///     A feature will only move on a spin outcome
    /// </summary>
    public class Game108BonusReelsComponent
    {
        protected readonly global::ReelEngine.GameComponents.ReelsEngine ReelEngine;
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private Node _gameNode;
        /// <summary>
        /// Set only after LoadPanels has placed panels; until then each Init entry tries again.
        /// </summary>
        private bool _isLoaded;
        private ISlotContentManagerProvider _slotContentManagerProvider;

        public Game108BonusReelsComponent(ServiceContainer container)
        {
            _isLoaded = false;
            _container = container;
            var game = container.GetService<ISlotGame>();
            _gameNode = game.GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            ReelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;

            // Appended after the existing Init action; LazyAction builds the panel actions from
            // CurrentResponse only when the state is entered.
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(LoadPanels));
            // Prepended, so the panels change before the original Stopping action plays.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(new LazyAction(ChangePanels), _gameStateMachine.Stopping.EnterAction);

            // Leaving the free spins start popup hides the lock overlay whatever the response
            // holds.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () => { _gameNode.FindById("featureLock").StateMachine.SendEvent(new ParamEvent<string>("hide")); };
            // Recovery and bonus end both run the unlock check first, then their original actions.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(UnlockPanels), _gameStateMachine.FreeSpinsRecovery.EnterAction);

            _gameStateMachine.EndBonus.EnterAction = new SequenceAction(new LazyAction(UnlockPanels), _gameStateMachine.EndBonus.EnterAction);

            // The lock check runs after the original Accelerate action.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(_gameStateMachine.Accelerate.EnterAction, new LazyAction(LockPanels));
        }

        private void LockFeaturePanel()
        {
            _gameNode.FindById("featureLock").StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        private AbstractAction LoadPanels()
        {
            // Once panels have been placed, later Init entries build nothing.
            if (_isLoaded)
            {
                return new EmptyIntervalAction();
            }
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            var spinResponse = _gameStateMachine.CurrentResponse;
            // With no ReelPrize group the method returns before setting _isLoaded, so the next
            // Init entry checks again.
            if (spinResponse.SpecialSymbolGroups == null || !spinResponse.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize"))
            {
                return new EmptyIntervalAction();
            }
            var groups = spinResponse.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");

            foreach (var group in groups)
            {
                // The group's first position picks the holder; e.g. a first position of 2 uses
                // featureBonus_2.
                var index = group.Positions.FirstOrDefault();
                Node holder = _gameNode.FindById($"featureBonus_{index}");
                var feature = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene", null);
                feature.Initialize();
                // Tagged currentPanel so ChangePanels later finds it as the panel to slide out.
                feature.Id = "currentPanel";
                feature.Visible = false;
                // The panel's state machine receives win_ followed by the group's SymbolId, and
                // each featureBonusText node shows the total jackpot win, 0 when it is null.
                feature.StateMachine.SendEvent(new ParamEvent<string>($"win_{group.SymbolId}"));
                var amountNodes = feature.FindAllById<BitmapTextNode>("featureBonusText");
                foreach (var amountNode in amountNodes)
                {
                    amountNode.Text = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin ?? 0);
                }

                // Starts at the lane's center marker, the spot where ChangePanels brings new
                // panels to rest.
                feature.TransformModel.Position = holder.FindById("featureBonusCenter").TransformModel.Position;
                // The panel is set up now but attached and shown only when the sequence reaches
                // this step.
                actions.Add(new FuncIntervalAction(() =>
                {
                    holder.AddChild(feature);
                    feature.Visible = true;
                }));
            }
            _isLoaded = true;
            return new SequenceAction(actions);
        }

        private AbstractAction ChangePanels()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            var spinResponse = _gameStateMachine.CurrentResponse;
            if (spinResponse.SpecialSymbolGroups == null || !spinResponse.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize"))
            {
                return new EmptyIntervalAction();
            }
            var groups = spinResponse.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");

            foreach (var group in groups)
            {
                // the second element is actually the big coins, cant do anything
                var index = group.Positions.FirstOrDefault();
                // Lanes whose first position is 1 or 3 keep their panel; no slide is built for
                // them.
                if (index == 1 || index == 3)
                {
                    continue;
                }
                List<AbstractAction> fullLaneActions = new List<AbstractAction>();
                Node holder = _gameNode.FindById($"featureBonus_{index}");
                Node top = holder.FindById("featureBonusTop");
                Node center = holder.FindById("featureBonusCenter");
                Node bottom = holder.FindById("featureBonusBottom");
                // Looked up while the action is built, before the new panel takes the Id, so this
                // is the panel from the previous spin or null if none exists.
                var currentFeature = holder.FindById("currentPanel");

                var feature = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene", null);
                feature.Initialize();
                feature.Visible = false;
                feature.StateMachine.SendEvent(new ParamEvent<string>($"win_{group.SymbolId}"));
                var amountNodes = feature.FindAllById<BitmapTextNode>("featureBonusText");
                foreach (var amountNode in amountNodes)
                {
                    amountNode.Text = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin ?? 0);
                }

                // The new panel enters at the top marker and stays hidden until the first step
                // attaches it.
                feature.TransformModel.Position = top.TransformModel.Position;
                fullLaneActions.Add(new FuncIntervalAction(() =>
                {
                    holder.AddChild(feature);
                    feature.Visible = true;
                }));

                // Over a duration of 300 the old panel slides from its current position to the
                // bottom marker while the new one slides from top to center; with no old panel
                // only the new one moves.
                AbstractAction currentMovementAction = currentFeature == null ? new EmptyIntervalAction() : new InterpolateIntervalAction<Vector2D>().WithParameters(300, currentFeature.TransformModel.Position, bottom.TransformModel.Position, Vector2D.LinearInterpolation, d => currentFeature.TransformModel.Position = d);
                var moveToCenterAction = new InterpolateIntervalAction<Vector2D>().WithParameters(300, feature.TransformModel.Position, center.TransformModel.Position, Vector2D.LinearInterpolation, d => feature.TransformModel.Position = d);
                fullLaneActions.Add(new ParallelAction(moveToCenterAction, currentMovementAction));
                fullLaneActions.Add(new FuncIntervalAction(() =>
                {
                    if (currentFeature != null)
                    {
                        holder.RemoveChild(currentFeature);
                        currentFeature.Dispose();
                    }
                    // The Id moves to the new panel only after the old one is removed and
                    // disposed, so each holder keeps a single currentPanel for the next spin.
                    feature.Id = "currentPanel";
                }));
                actions.Add(new SequenceAction(fullLaneActions));
            }
            // Keeps the returned ParallelAction running for at least 300 even when every lane is
            // skipped.
            actions.Add(new EmptyIntervalAction(300));

            // Lane sequences run in parallel, so all panels slide together.
            return new ParallelAction(actions);
        }

        private AbstractAction LockPanels()
        {
            return new FuncIntervalAction(() =>
            {
                // Read when the action runs, not when it is built: the lock shows only for a free
                // spins response whose FreeSpinsInfo event is finished.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                {
                    _gameNode.FindById("featureLock").StateMachine.SendEvent(new ParamEvent<string>("show"));
                }
            });
        }

        private AbstractAction UnlockPanels()
        {
            return new FuncIntervalAction(() =>
            {
                // Opposite of LockPanels: hides the lock for a free spins response whose event is
                // anything but finished, and leaves it unchanged for other responses.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    _gameNode.FindById("featureLock").StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
            });
        }
    }
}
