/*
 * Lights, fades and partly resets a panel of scene nodes named flash_cash_0 to flash_cash_14 and
 * glow_jp_0 to glow_jp_6, driven by how many icons with id 13 the current spin response shows. It
 * also builds the collection sequence for those icons: an optional jackpot popup, then a total-win
 * update. Some panel methods switch node states at once, while ActivatePanelAfterMystery returns a
 * deferred action. DisablePanel starts its own timed sequence on a private activator. CollectFc
 * returns a single sequence that the caller must run; its steps read the state machine's current
 * response at run time.
 */
using Autofac;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    public class Game195FlashCashComponent : FlyActionHelper
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private readonly IReelSoundModel _reelsSoundModel;

        protected readonly IIconsSoundModel _iconSoundModel;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;

        protected readonly BaseSlotSoundController _slotSoundController;

        private readonly IFeatureWinHolder _featureWinHolder;

        private bool _btnClicked = false;
        private Random _rnd = new Random();

        private Node _gameNode;

        /// <summary>
        /// Loaded once in the constructor and kept as a child of the game node; CollectFc writes
        /// its total_win_text and moves it between a jackpot state and default.
        /// </summary>
        private Node _jackpotPopup;

        /// <summary>
        /// Drives DisablePanel's fade sequence on the game node's frame pulse; the sequence ends
        /// and clears its own Action as its last step.
        /// </summary>
        private ActionActivator _hideActivator;

        private ISlotContentManagerProvider _slotContentManager;

        private ITotalWinController _totalWinController;

        /// <summary>
        /// Looked up on first access and then cached, so the container is only queried once a win
        /// is actually shown.
        /// </summary>
        private ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    // _container is the service container held by the base helper.
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        /// <summary>
        /// Resolves every collaborator from the container up front; the reels engine and icon
        /// provider are cast with as, so they are null if the registered services are of other
        /// types.
        /// </summary>
        public Game195FlashCashComponent(ServiceContainer container, Pulse.Content.IHierarchicContentManager jpContentManager)
            : base(container)
        {
            _slotContentManager = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // The popup must be initialized and attached under the game node before CollectFc can
            // switch its states or find its text node.
            _jackpotPopup = jpContentManager.Load<Node>("scene_mobile.scene");
            _jackpotPopup.Initialize();
            _gameNode.AddChild(_jackpotPopup);
            _hideActivator = new ActionActivator(_gameNode.FramePulse);

            // Shapes fly paths with a Hermite curve whose outer two vectors are offset by four
            // symbol sizes: for a flight with equal start and end Y they differ in Y only,
            // otherwise in X only.
            InterpolationFunction = (start, end, value) => 
            {
                var normalStartPosX = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var normalEndPosX = end.X - _reelsEngine.InternalConfig.SymbolSize.X * 4;
                var normalPosY = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4;
                var normalEndPosY = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4;

                return start.Y == end.Y ? 
                    Vector2D.HermiteInterpolation(new Vector2D(0, normalPosY), start, end, new Vector2D(0, normalEndPosY), value) :
                    Vector2D.HermiteInterpolation(new Vector2D(normalStartPosX, 0), start, end, new Vector2D(normalEndPosX, 0), value);
            };
        }

        /// <summary>
        /// Counts icon 13 over reels 0 through reel inclusive, so calling it as each reel stops
        /// lights the panel progressively.
        /// </summary>
        public void ActivatePanel(int reel) 
        {
            var fcCount = 0;
            for (int i = 0; i <= reel; i++)
            {
                fcCount += _gameStateMachine.CurrentResponse.ViewReels[i].Count(icon => icon == 13);
            }
            // The panel has 15 flash_cash nodes, indexed 0 to 14, so larger counts are clamped to
            // stay within them.
            if (fcCount > 15) 
            {
                fcCount = 15;
            }
            if (fcCount > 0)
            {
                for (int i = 0; i < fcCount; i++)
                {
                    _gameNode.FindById($"flash_cash_{i}").StateMachine.SwitchToState("anim");
                }

                // Every two icons beyond the first raise the jackpot level: fcCount 7 gives
                // jpCount 3, so glow_jp_0 and glow_jp_1 fade and glow_jp_2 animates; fcCount 15
                // gives 7, reaching glow_jp_6; 1 or 2 give 0, so no glow changes.
                var jpCount = (fcCount - 1) / 2;
                if (jpCount > 0) 
                {
                    // Starts at 1, so with jpCount 1 the loop is skipped and only glow_jp_0 is
                    // animated.
                    for (int i = 1; i < jpCount; i++)
                    {
                        _gameNode.FindById($"glow_jp_{i - 1}").StateMachine.SwitchToState("fc_fade");
                    }
                    _gameNode.FindById($"glow_jp_{jpCount - 1}").StateMachine.SwitchToState("anim");
                }                          
            }            
        }

        /// <summary>
        /// Unlike ActivatePanel, it counts over all reels and adds the icons that a mystery
        /// transform will produce; the count is taken now, but nodes change only when the returned
        /// action runs.
        /// </summary>
        public AbstractAction ActivatePanelAfterMystery(int mysteryFcCount)
        {
            var fcCount = 0;
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                fcCount += _gameStateMachine.CurrentResponse.ViewReels[i].Count(icon => icon == 13);
            }
            fcCount += mysteryFcCount;
            if (fcCount > 15)
            {
                fcCount = 15;
            }
			return new FuncIntervalAction(() =>
            {
                if (fcCount > 0)
                {
                    for (int i = 0; i < fcCount; i++)
                    {
                        _gameNode.FindById($"flash_cash_{i}").StateMachine.SwitchToState("anim");
                    }

                    var jpCount = (fcCount - 1) / 2;
                    if (jpCount > 0)
                    {
                        for (int i = 1; i < jpCount; i++)
                        {
                            _gameNode.FindById($"glow_jp_{i - 1}").StateMachine.SwitchToState("fc_fade");
                        }
                        _gameNode.FindById($"glow_jp_{jpCount - 1}").StateMachine.SwitchToState("anim");
                    }
                }
            });
        }

        /// <summary>
        /// Waits 500, fades all 15 flash_cash and all 7 glow_jp nodes regardless of how many were
        /// lit, then ends and clears the activator's action.
        /// </summary>
        public void DisablePanel()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(500));
            actions.Add(new FuncIntervalAction(() =>
            {
                for (int i = 0; i < 15; i++)
                {
                    _gameNode.FindById($"flash_cash_{i}").StateMachine.SwitchToState("fc_fade");
                }

                for (int i = 0; i < 7; i++)
                {
                    _gameNode.FindById($"glow_jp_{i}").StateMachine.SwitchToState("fc_fade");
                }
            }));


            actions.Add(new FuncIntervalAction(() => 
            {
                _hideActivator.Action.End();
                _hideActivator.Action = null;
            }));
            // Assigning a new sequence replaces whatever action the activator held before it
            // starts.
            _hideActivator.Action = new SequenceAction(actions);

            _hideActivator.Start();
        }

        /// <summary>
        /// Lit nodes are flash_cash_0 to flash_cash_{fcCount-1}, so this resets the next unlit node
        /// to default; with 8 icons it resets flash_cash_8, and outside 6 to 14 nothing changes.
        /// </summary>
        public void DisablePanelAnticipation() 
        {
            var fcCount = 0;
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                fcCount += _gameStateMachine.CurrentResponse.ViewReels[i].Count(icon => icon == 13);
            }
            if (fcCount < 15 && fcCount > 5)
            {
                _gameNode.FindById($"flash_cash_{fcCount}").StateMachine.SwitchToState("default");
            }
        }

        /// <summary>
        /// Returns a zero-length action for null info so callers can always add the result to a
        /// sequence.
        /// </summary>
        public AbstractAction CollectFc(Game195FcCollectionInfo info)
        {
            if (info == null)
            {
                return new EmptyIntervalAction(0);
            }
            var actions = new List<AbstractAction>();
            var fcActionsSeq = new List<AbstractAction>();

            foreach (var pos in info.Positions)
            {
                var entity = _reelsEngine.GetReelStopedEntities(pos, true).First();
                _reelsEngine.SwitchIconToState(entity, "default"); // switch to start pos to be sure
            }

            // Each position gets its own sequence: restart the icon-13 sound and start the anim,
            // wait the anim's duration, then stop both. All sequences then run in parallel.
            foreach (var pos in info.Positions)
            {
                var fcSequence = new List<AbstractAction>();
                var entity = _reelsEngine.GetReelStopedEntities(pos, true).First();
                fcSequence.Add(new FuncIntervalAction(
                () =>
                {
                    _iconSoundModel.GetIconSound(13).Stop("");
                    _iconSoundModel.GetIconSound(13).Play("");
                    _reelsEngine.StartAnimation(entity, "anim");                        
                }));
                fcSequence.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")));
                fcSequence.Add(new FuncIntervalAction(
                () =>
                {
                    _iconSoundModel.GetIconSound(13).Stop("");
                    _reelsEngine.StopAnimation(entity, "anim");
                }));
                fcActionsSeq.Add(new SequenceAction(fcSequence));
            }

            actions.Add(new ParallelAction(fcActionsSeq));
            // After every collection animation ends, a 200 pause follows before the popup or win
            // update.
            actions.Add(new EmptyIntervalAction(200));
            // A popup is shown only for JpIndex 2 and above; it shows TotalWin in state
            // jackpot{JpIndex}, then returns to default.
            if (info.JpIndex > 1) 
            {
                actions.Add(new FuncIntervalAction(
                () =>
                {
                    _jackpotPopup.FindById<BitmapTextNode>("total_win_text").Text = Solrivex.Common.Util.NumberFormatter.Format(info.TotalWin, 2);
                    _jackpotPopup.StateMachine.SwitchToState($"jackpot{info.JpIndex}");
                }));

                // The state duration is read while the sequence is built, not when it runs.
                actions.Add(new EmptyIntervalAction(_jackpotPopup.StateMachine.GetStateDuration($"jackpot{info.JpIndex}")));

                actions.Add(new FuncIntervalAction(() =>
                {
                    _jackpotPopup.StateMachine.SwitchToState("default");
                }));
            }
            actions.Add(new FuncIntervalAction(
            () =>
            {
                _featureWinHolder.ResetSavedWin();

                // During free spins past their "started" event, info.TotalWin is added to the
                // running free-spins total; otherwise it is shown alone.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, 
                        info.TotalWin, 600);
                }
                else 
                {
                    TotalWinController.ShowTotalWin(info.TotalWin, 600);
                }
            }));
            return new SequenceAction(actions);
        }
    }
}
