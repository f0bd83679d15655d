/*
 * Drives the free-spins panel and background for game 180 by hooking into the game state machine.
 * The constructor resolves the scene nodes and entity indices, then CreateSubscriptions wraps
 * state enter actions and adds Entered handlers. The isFreeSpins flag makes ToFreeSpins and
 * ToBaseGame act once per transition. The SpinsLeft property redraws the counter and plays an
 * "update" state when the count rises. Non-bonus icons are redrawn before the panel opens.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    public class Game180RespinsPanelController
    {
        private readonly int _uiModeUpdateDelay;
        private readonly ServiceContainer _serviceContainer;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly Index _followIconIndex;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// -1 means no count is shown. It is both the starting value and the base-game value, so
        /// the first real count never triggers "update".
        /// </summary>
        private int _spinsLeft = -1;
        private bool isFreeSpins;

        private readonly Node _respinPanel;
        private readonly TextRendererNode _respinsLeft;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly IArrayHolder<Entity> _followEntities;
        private readonly Node _background;

        /// <summary>
        /// A negative count yields null, which the SpinsLeft setter treats as nothing to draw.
        /// </summary>
        private string FormatSpinsLeft(int count)
        {
            if (count < 0)
                return null;
            return count.ToString();
        }

        private void DrawSpinsLeft(string text)
        {
            _respinsLeft.Text = text;
        }

        /// <summary>
        /// From -1 to 5 it draws "5" without "update", because the old value is negative. From 5 to
        /// 7 it draws "7" and switches the panel to "update". From 7 to 6 it only draws "6".
        /// Setting -1 draws nothing, so the label keeps its last text.
        /// </summary>
        private int SpinsLeft
        {
            get => _spinsLeft;
            set
            {
                if (_spinsLeft == value)
                    return;
                string valueToShow = FormatSpinsLeft(value);

                if (!string.IsNullOrEmpty(valueToShow))
                {
                    DrawSpinsLeft(valueToShow);

                    if (value > _spinsLeft)
                        if (_spinsLeft >= 0)
                            _respinPanel.StateMachine.SwitchToState("update");
                }

                // This assignment stays after the comparison above, which needs the previous
                // value.
                _spinsLeft = value;
            }
        }

        public Game180RespinsPanelController(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
            _uiModeUpdateDelay =
                serviceContainer.GetService<Game180Constants>().UIModeUpdateDelay;
            var gameNode = _serviceContainer.GetService<ISlotGame>().GameNode;
            _respinPanel = gameNode.FindById("respinPanel");
            _reelsEngine = (MultiSceneReelsEngineV2) _serviceContainer.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;

            _gameStateMachine = _serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _respinsLeft = _respinPanel.FindById<TextRendererNode>("mult_txt");
            // Assumes the resources provider is a SolrivexGameResourcesProvider whose background
            // has a Node as its first child; otherwise this throws during construction.
            _background = (_serviceContainer.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)
                .Background
                .Children[0] as Node;
            _iconResourceProvider = _serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _followIconIndex = _reelsEngine.EntityEngine.GetComponentIndex("FollowIcon");
            _reelIndex = _reelsEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = _reelsEngine.EntityEngine.GetComponentIndex("LineIndex");
            var followFilter = _reelsEngine.EntityEngine.GetFilterByIndex(_lineIndex, _lineIndex, _followIconIndex);
            _followEntities = _reelsEngine.EntityEngine.GetEntities(followFilter);

            // This call runs last because the subscriptions read the state machine, the delay and
            // the nodes resolved above.
            CreateSubscriptions();
        }

        /// <summary>
        /// Once isFreeSpins is set, later calls from Init, the popup or recovery return an empty
        /// action, so the panel does not reopen. A null group count starts the counter at 0. With
        /// immediately true the panel jumps to "open". Otherwise the returned action plays
        /// "openAnim" and waits for its duration.
        /// </summary>
        private AbstractAction ToFreeSpins(bool immediately = false)
        {
            if (!isFreeSpins)
            {
                SpinsLeft = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count ?? 0;
                isFreeSpins = true;

                _background.StateMachine.SwitchToState("respin");

                if (immediately)
                    return new ChangeStateAction(_respinPanel, "open");
                return new ChangeStateAndWaitDurationAction(_respinPanel, "openAnim");
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Outside free spins this does nothing. Otherwise it sets the counter to -1 and both nodes
        /// to "default".
        /// </summary>
        private void ToBaseGame()
        {
            if (isFreeSpins)
            {
                SpinsLeft = -1;
                isFreeSpins = false;

                _background.StateMachine.SwitchToState("default");
                _respinPanel.StateMachine.SwitchToState("default");
            }
        }

        public void UpdateFSCounter()
        {
            UpdateFsCounterInternal();
        }

        /// <summary>
        /// The offset shifts the shown count, so a group count of 4 with offset -1 shows 3. Outside
        /// free spins, or when any link in the response chain is null, the counter is left as is.
        /// </summary>
        private void UpdateFsCounterInternal(int offset = 0)
        {
            if (isFreeSpins)
            {
                if (_gameStateMachine?.CurrentResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup == null)
                    return;
                SpinsLeft = (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count ?? 0) + offset;
            }
        }

        /// <summary>
        /// Follow entities are redrawn first. Then each stopped cell whose ViewReels symbol
        /// ([reel][line]) is not a bonus is redrawn from its own DrawableIndex. Cells with no
        /// stopped entity are skipped.
        /// </summary>
        private void ReplaceNonBonusIcons()
        {
            _followEntities.Array.ForEach(entity =>
                Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))));

            for (int reelNum = 0; reelNum < _reelsEngine.ReelConfig.ReelCount; reelNum++)
            {
                for (int line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
                {
                    if (!Game180Icons.IsBonus(_gameStateMachine.CurrentResponse.ViewReels[reelNum][line]))
                    {
                        var entity = _reelsEngine.GetReelStopedEntities(reelNum, line).FirstOrDefault();
                        if (entity != null)
                        {
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")));
                        }
                    }
                }
            }
        }

        private void CreateSubscriptions()
        {
            // The lazy action is built on entry, so it reads the current response. When resuming
            // inside free spins, the panel opens at once, before the original Init action runs.
            _gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(() =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    return ToFreeSpins(true);
                }

                return new EmptyIntervalAction(0);
            }), _gameStateMachine.Init.EnterAction);

            _gameStateMachine.Init.Entered += () => UpdateFsCounterInternal();
            _gameStateMachine.BeginFreeSpins.Entered += () => UpdateFsCounterInternal();
            _gameStateMachine.Stop.Entered += () => UpdateFsCounterInternal();
            // At Accelerate the counter shows one fewer than the group count.
            _gameStateMachine.Accelerate.Entered += () => UpdateFsCounterInternal(-1);

            // This runs beside the original popup action. After the UI delay, icons are redrawn
            // and then the panel opens with its animation.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new SequenceAction(
                    new EmptyIntervalAction(_uiModeUpdateDelay),
                    new FuncIntervalAction(ReplaceNonBonusIcons, true),
                    new LazyAction(() => ToFreeSpins(false))
                ));
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(() => ToFreeSpins(false))
            );

            // ToBaseGame runs before the original RegularSpins action.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
                new FuncIntervalAction(ToBaseGame, true), _gameStateMachine.RegularSpins.EnterAction);
            // After the same delay, the base look is restored while the end popup's own action
            // runs in parallel.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                new SequenceAction(
                    new EmptyIntervalAction(_uiModeUpdateDelay),
                    new FuncIntervalAction(ToBaseGame, true)
                ), _gameStateMachine.EndFreeSpinsPopup.EnterAction);
        }
    }
}
