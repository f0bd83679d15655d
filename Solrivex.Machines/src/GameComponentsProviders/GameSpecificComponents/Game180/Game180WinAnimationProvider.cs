/*
 * Game180TotalMultPanel adds up the number values on stopped bonus icons and shows the total on
 * the "mult" panel. Game180WinAnimationProvider builds Pulse action trees for a spin's bonus
 * presentation: animating bonus icons, refreshing that panel, counting floating text up from the
 * total bet to the bonus win, sending wins to the total-win controller, and showing the epic-win
 * popup before unlocking the balance. Every builder reads the current spin response from the
 * shared game state machine, some when the action is built and some inside lambdas when it plays.
 * SetFlyingMult reads the panel's CurrentValue, so the panel must be updated first, which
 * ApplyMultipliedWin does by placing UpdateMultPanel before FloatingTextAction.
 * MachineAnimationProvider scales and moves the machine node for anticipation and returns it to
 * the pose it had at construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Events;
using Pulse.Scene;
using static Pulse.Tweeners;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    public class Game180TotalMultPanel
    {
        /// <summary>
        /// Holds the last sum the panel processed; -1 means the panel is reset. UpdateInternal
        /// compares new sums against it, and SetFlyingMult copies it into the flying text.
        /// </summary>
        public double CurrentValue = -1;
        private readonly ServiceContainer _serviceContainer;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly Index _iconValueComponentIndex;

        public Game180TotalMultPanel(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
            // The hard cast throws InvalidCastException if the engine is any other type.
            _reelsEngine = (MultiSceneReelsEngineV2)_serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconValueComponentIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValue");
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _followIconIndex = _reelsEngine.EntityEngine.GetComponentIndex("FollowIcon");
            var root = serviceContainer.GetService<ISlotGame>().GameNode;
            MultNode = root.FindById<Node>("mult");
            TextNode = root.FindById<TextRendererNode>("mult_txt");
            // Runs last because Reset needs TextNode to be assigned; the panel starts hidden with
            // CurrentValue at -1.
            Reset();
        }

        public Node MultNode { get; set; }

        public readonly TextRendererNode TextNode;
        private readonly Index _followIconIndex;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Scans every reel and line cell and takes the first stopped entity in each. A cell counts
        /// only if it has an entity, is a bonus symbol in the response's ViewReels, has no
        /// FollowIcon component and carries an IconValue description. A null NumberValue adds 0.
        /// For example, bonus icons worth 2 and 3 plus one with no number give 5.
        /// </summary>
        private double GetCurrentValue()
        {
            double curValue = 0;
            for (int reelId = 0; reelId < _reelsEngine.ReelConfig.ReelCount; ++reelId)
            {
                for (int lineId = 0; lineId < _reelsEngine.ReelConfig.LineCount; ++lineId)
                {
                    var entity = _reelsEngine.GetReelStopedEntities(reelId, lineId, true)
                        .FirstOrDefault();
                    if (entity == null)
                    {
                        continue;
                    }

                    // ViewReels is indexed [reel][line]; when it is null this filter is skipped,
                    // so any valued icon counts.
                    if (_gameStateMachine.CurrentResponse.ViewReels != null && !Game180Icons.IsBonus(_gameStateMachine.CurrentResponse.ViewReels[reelId][lineId]))
                    {
                        continue;
                    }

                    // Entities with a FollowIcon component are left out of the sum.
                    if (entity.HasComponent<Entity>(_followIconIndex))
                    {
                        continue;
                    }

                    if (!entity.HasComponent<MultiSceneIconValueDescription>(_iconValueComponentIndex))
                    {
                        continue;
                    }
                    
                    var description = entity?.Get<MultiSceneIconValueDescription>(_iconValueComponentIndex);
                    if (description == null)
                    {
                        continue;
                    }

                    curValue += description.NumberValue ?? 0;
                }
            }

            return curValue;
        }

        /// <summary>
        /// A sum of 0.1 or less counts as no multiplier and resets the panel. Otherwise, with
        /// shouldDiffer the text and animation refresh only when the sum moved by more than 0.1,
        /// and without it they always refresh. CurrentValue is stored either way. For example,
        /// CurrentValue 5 and a new sum of 5.05 cause no redraw, but CurrentValue becomes 5.05.
        /// After Reset, CurrentValue is -1, so any sum above 0.1 differs by more than 1.1 and is
        /// drawn.
        /// </summary>
        public void UpdateInternal(bool shouldDiffer, string animName)
        {
            double currentValue = GetCurrentValue();
            if (currentValue > .1)
            {
                if (Math.Abs(currentValue - CurrentValue) > 0.1 || !shouldDiffer)
                {
                    TextNode.Visible = true;
                    // The invariant culture keeps a dot as the decimal separator, for example
                    // "2.5", whatever the device locale.
                    TextNode.Text = currentValue.ToString(CultureInfo.InvariantCulture);
                    if (animName != null)
                    {
                        // Returns the panel to its "default" state once the named animation
                        // completes.
                        MultNode.SendEventWithCompleteAction(animName, () => MultNode.StateMachine.SwitchToState("default"));
                    }
                }

                CurrentValue = currentValue;
            }
            else
            {
                Reset();
            }
        }

        /// <summary>
        /// Plays "anim" only when the sum has changed.
        /// </summary>
        public void Update()
        {
            UpdateInternal(true, "anim");
        }

        /// <summary>
        /// Refreshes the text on a change without starting an animation.
        /// </summary>
        public void UpdateNoAnim()
        {
            UpdateInternal(true, null);
        }

        /// <summary>
        /// Forces a redraw with "anim2" even if the sum is unchanged.
        /// </summary>
        public void UpdateFinal()
        {
            UpdateInternal(false, "anim2");
        }

        public void Reset()
        {
            TextNode.Visible = false;
            TextNode.Text = "";
            CurrentValue = -1;
        }
    }

    /// <summary>
    /// Builds the win-presentation actions; each public method returns a zero-length
    /// EmptyIntervalAction when its phase does not apply to the current response.
    /// </summary>
    public class Game180WinAnimationProvider
    {
        private readonly Game180TotalMultPanel _totalMultPanel;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly FlyActionHelper _flyActionHelper;
        private readonly ITotalWinControllerProvider          _totalWinControllerProvider;
        private readonly ServiceContainer _serviceContainer;
        private readonly ManualEpicWinPopupProvider           _epicWinControllerProvider;
        private readonly Node                                 _root;
        private readonly Node _floatingNode;
        private readonly TextRendererNode _floatingText;
        private readonly SlotSession          _slotSession;
        private readonly MultiSceneReelsEngineV2          _reelsEngine;
        private readonly Index                                _iconComponentIndex;
        private readonly Index                                _drawableIdIndex;
        private readonly ISoundPlayer                         _soundPlayer;
        private readonly Game180Constants                     _game180Constants;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly Lazy<FastSpinsController>   _fastSpinsController;
        /// <summary>
        /// Used both as the pause before the floating text and as the delay argument passed to the
        /// total-win controller calls.
        /// </summary>
        private int _delayBeforeFinalWin = 600;

        private ManualEpicWinPopupController EpicWinPopupController => _epicWinControllerProvider.GetController();
        private ITotalWinController TotalWinController => _totalWinControllerProvider.Controller;

        /// <summary>
        /// Re-read on every access, so it reflects whichever response is current at that moment; it
        /// is null when the response or its groups are missing.
        /// </summary>
        private SpecialSymbolGroup BonusWinGroup => _gameStateMachine.CurrentResponse?.
            SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "BonusWin");
        
        public Game180WinAnimationProvider(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
            _balanceUpdater = serviceContainer.GetService<IBalanceUpdater>();
            _totalMultPanel = serviceContainer.GetService<Game180TotalMultPanel>();
            _flyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _totalWinControllerProvider = serviceContainer.GetService<ITotalWinControllerProvider>();
            _root = serviceContainer.GetService<ISlotGame>().GameNode;
            _floatingNode = _root.FindById("floatingText");
            _floatingText = _root.FindById<TextRendererNode>("floatingTxt");
            _slotSession = serviceContainer.GetService<SlotSession>();
            _reelsEngine = (MultiSceneReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _soundPlayer = serviceContainer.GetService<ISoundPlayer>();
            _iconComponentIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _drawableIdIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _epicWinControllerProvider = serviceContainer.GetService<EpicWinPopupProvider>() as ManualEpicWinPopupProvider;
            _game180Constants = serviceContainer.GetService<Game180Constants>();
            // Lazy resolution means the fast-spins controller is looked up only the first time
            // ApplyFinalWin's unlock step runs.
            _fastSpinsController = new Lazy<FastSpinsController>(serviceContainer.GetService<FastSpinsController>);
        }

        /// <summary>
        /// Requires the group to exist and its total to be above 0.1; a null total counts as 0.
        /// </summary>
        public bool HasWinLineWin => WinLineWinGroup != null && (WinLineWinGroup.TotalJackPotWin ?? 0) > .1;
        /// <summary>
        /// Unlike HasWinLineWin, this needs only the group's presence, whatever its amount.
        /// </summary>
        public bool HasBonusWin => BonusWinGroup != null;

        private SpecialSymbolGroup WinLineWinGroup => _gameStateMachine.CurrentResponse?.
            SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "WinLineSumWin");
        
        /// <summary>
        /// During free spins this phase is skipped. Otherwise the sound plays in parallel with the
        /// express_bonus node's "show" state change.
        /// </summary>
        public AbstractAction ShowExpressBonusPopup()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            return new ParallelAction(
                _soundPlayer.Play("express_bonus_sound"),
                new ChangeStateAndWaitDurationAction(_root.FindById("express_bonus"), "show", "default", 1f));
        }

        /// <summary>
        /// The bet is read when the action plays, not when it is built.
        /// </summary>
        private AbstractAction UpdateBet()
        {
            return new FuncIntervalAction(() =>
            {
                DrawFloatingText(_slotSession.TotalBet);
            }, true);
        }

        void DrawFloatingText(double value)
        {
            _floatingText.Text = NumberFormatter.Format(value, 0);
        }
        
        /// <summary>
        /// Counts the floating text from the total bet up to the bonus total over the floating
        /// node's "anim" duration, in parallel with that state. A tap anywhere ends both early, and
        /// nextActions follow. BonusWinGroup is dereferenced at build time, so it must be non-null;
        /// ApplyMultipliedWin guarantees this by returning early when it is null.
        /// </summary>
        private AbstractAction AnimWin(AbstractAction nextActions)
        {
            var duration = _floatingNode.GetStateDuration("anim");
            // Eased time feeds a linear blend; with a bet of 1 and a win of 50, an amount of 0.5
            // gives 25.5.
            var progressAnimateAction = new InterpolateIntervalAction<double>
            {
                StartValue = _slotSession.TotalBet,
                EndValue = BonusWinGroup.TotalJackPotWin ?? 0,
                Duration = duration,
                TimeFunction = time => Quint.EaseOut(time, 0, 1),
                InterpolateFunction = (start, end, amount) => start + (end - start) * amount
            };

            // Each interpolated value is written straight into the floating text.
            progressAnimateAction.ValueChange += DrawFloatingText;
            var animAction = new ChangeStateAndWaitDurationAction(_floatingNode, "anim", null, 1);

            // Accepts the touch so it goes no further, and ends both the count and the state
            // animation.
            Action<Node, AbstractTouchEvent> onTouch = (sender, e) =>
            {
                e.Accept();
                progressAnimateAction.End();
                animAction.End();
            };

            // Runs only when the parallel action starts, so taps are caught only while the count
            // is playing; the oversized rectangle makes the whole root the hit area.
            Action addTouch = () =>
            {
                _root.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
                _root.IsTouchable = true;
                _root.TouchEvent += onTouch;
            };

            // Declared as null first so the lambda can refer to itself and unsubscribe. It removes
            // the touch handler and turns root touch off, so repeated runs do not pile up
            // handlers.
            Action onDoneAction = null;
            onDoneAction = () =>
            {
                _root.TouchEvent -= onTouch;
                progressAnimateAction.Done -= onDoneAction;
                _root.IsTouchable = false;
            };
            
            // Cleanup is tied to the count action's Done event.
            progressAnimateAction.Done += onDoneAction;
            return new SequenceAction(
                new ParallelAction(
                    new FuncIntervalAction(addTouch, true),
                    animAction,
                    progressAnimateAction),
                nextActions);
        }
        
        /// <summary>
        /// For each cell whose first stopped entity has an icon node, a drawable id and a bonus
        /// drawable, it builds a sequence: optionally switch the child "net" node off, start the
        /// animation, then hook a stop. All of these run in parallel with a wait and a sound. If
        /// the node lacks animName, "collect" is used instead.
        /// </summary>
        public AbstractAction AnimateBonusIcons(string animName, float waitFor = .5f, bool removeNet = false)
        {
            var actionsList = new List<AbstractAction>();
            int maxDuration = 0;
            for (int reelId = 0; reelId < _reelsEngine.ReelConfig.ReelCount; ++reelId)
            {
                for (int lineId = 0; lineId < _reelsEngine.ReelConfig.LineCount; ++lineId)
                {
                    var entity = _reelsEngine.GetReelStopedEntities(reelId, lineId, true)
                        .FirstOrDefault();
                    if (entity == null)
                    {
                        continue;
                    }

                    if (!entity.HasComponent<Node>(_iconComponentIndex))
                    {
                        continue;
                    }

                    if (!entity.HasComponent<int>(_drawableIdIndex))
                    {
                        continue;
                    }

                    var drawableId = entity.Get<int>(_drawableIdIndex);
                    if (!Game180Icons.IsBonus(drawableId))
                    {
                        continue;
                    }
                    
                    var node = entity.Get<Node>(_iconComponentIndex);
                    // The LazyAction defers the choice until playback. The "net" child is looked
                    // up only then, and a missing one is ignored.
                    var removeNetAction = new LazyAction(() => removeNet
                        ? new FuncIntervalAction(() =>
                        {
                            var netNode = node.FindById("net");
                            netNode?.StateMachine.SwitchToState("off");
                        }, true)
                        : new EmptyIntervalAction(0));

                    string targetAnim = animName;
                    var targetState = node.StateMachine.FindStateById(targetAnim);
                    if (targetState == null)
                    {
                        targetAnim = "collect";
                        targetState = node.StateMachine.FindStateById(targetAnim);
                    }

                    var duration = node.GetStateDuration(targetAnim);
                    // Tracks the longest chosen animation, which later sets the length of the
                    // wait.
                    maxDuration = Math.Max(duration, maxDuration);
                    var startAnimAction = new FuncIntervalAction(() => _reelsEngine.StartAnimation(entity, targetAnim), true);
                    // The stop is not timed. It subscribes to the target state's enter action Done
                    // event and unsubscribes on its first call, so it fires once per run.
                    var stopAnimAction = new FuncIntervalAction(() =>
                    {
                        Action doneAction = null;
                        doneAction = () =>
                        {
                            _reelsEngine.StopAnimation(entity, targetAnim);
                            targetState.EnterAction.Done -= doneAction;
                        };

                        targetState.EnterAction.Done += doneAction;
                    }, true);

                    actionsList.Add(new SequenceAction(
                        removeNetAction,
                        startAnimAction,
                        stopAnimAction));
                }
            }

            // With no bonus icons there is neither a wait nor a sound.
            if (actionsList.Count == 0)
                return new EmptyIntervalAction(0); 
            
            // waitFor scales the longest animation; for example, 1200 × 0.5 gives a 600 wait, and
            // the int cast drops any fraction.
            actionsList.Add(new EmptyIntervalAction((int)(maxDuration * waitFor)));
            // The sound is keyed by the requested animName even when icons fell back to "collect".
            actionsList.Add(_soundPlayer.PlayAfterStop(animName));
            return new ParallelAction(actionsList);
        }

        private AbstractAction ShowBet()
        {
            return new ParallelAction(
                _soundPlayer.Play("floating_txt_sound"), 
                new ChangeStateAndWaitDurationAction(_floatingNode, "show", null, 1));
        }

        private AbstractAction HideBet()
        {
            return new ChangeStateAndWaitDurationAction(_floatingNode, "hide", null, 1);
        }

        /// <summary>
        /// With a bonus win this builds nothing; otherwise the popup is built from the current
        /// response.
        /// </summary>
        public AbstractAction NoBonusBigWin()
        {
            if (HasBonusWin)
                return new EmptyIntervalAction(0);

            return EpicWinPopupController.BuildPopupAction(_gameStateMachine.CurrentResponse);
        }

        /// <summary>
        /// Reads the panel value last stored, so the panel must be updated before this runs.
        /// </summary>
        void SetFlyingMult()
        {
            var flyingMult = _root.FindById<TextRendererNode>("flying_mult_txt");
            flyingMult.Text = _totalMultPanel.CurrentValue.ToString(CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Skipped on the free-spins "finished" response. Otherwise it writes the bet, sets the
        /// flying multiplier, shows the text, counts up, pauses 600 and then hides it.
        /// </summary>
        private AbstractAction FloatingTextAction()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                return new EmptyIntervalAction(0);
            }
            
            return new SequenceAction(
                UpdateBet(),
                new FuncIntervalAction(SetFlyingMult, true),
                ShowBet(),
                AnimWin(new SequenceAction(
                    new EmptyIntervalAction(600),
                    HideBet())));
            
        }

        /// <summary>
        /// The response is checked when this is built. At the end of free spins the panel is forced
        /// to redraw with "anim2"; otherwise it animates only on a change.
        /// </summary>
        private AbstractAction UpdateMultPanel()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                return new FuncIntervalAction(() => _totalMultPanel.UpdateFinal(), true);
            }

            return new FuncIntervalAction(() => _totalMultPanel.Update(), true);
        }

        /// <summary>
        /// Acts only on the free-spins "started" response; the short-circuit means FreeSpinsInfo is
        /// read only during free spins. The icon wait uses the full longest duration (waitFor 1).
        /// </summary>
        public AbstractAction OnStartFreeSpins()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return new SequenceAction(
                    // анимация иконок бонусов на полотне
                    AnimateBonusIcons("collect_init", 1f, removeNet: false),

                    new FuncIntervalAction(() => _totalMultPanel.Update(), true),

                    // ждем некоторое время перед эпик вином или звуком появления денег для персонажа
                    new EmptyIntervalAction(_game180Constants.BetweenFeaturesDelay));
            }
            
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// With no bonus group this returns nothing. The group is captured at build time, while the
        /// last step re-reads the free-spins flag and HasWinLineWin when it plays.
        /// </summary>
        public AbstractAction ApplyMultipliedWin()
        {
            var group = BonusWinGroup;
            if (group == null)
            {
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(
                // анимации иконок + проиграть звук анимации
                AnimateBonusIcons("collect", removeNet: _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"),

                // анимация множителя
                UpdateMultPanel(),
                
                // ждем некоторое время
                new EmptyIntervalAction(_delayBeforeFinalWin),

                // анимация надписи выигрыша
                FloatingTextAction(),

                // показ выигрыша в панели общего выигрыша
                new FuncIntervalAction(() =>
                {
                    // During free spins the total-win panel is not touched here.
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        return;
                    }

                    if (HasWinLineWin)
                    {
                        // Passes the win-line total and the bonus total, both defaulting to 0 when
                        // null.
                        TotalWinController.AddCurrentWin(WinLineWinGroup.TotalJackPotWin ?? 0, group.TotalJackPotWin ?? 0, _delayBeforeFinalWin);
                    }
                    else
                    {
                        TotalWinController.ShowTotalWin(group.TotalJackPotWin ?? 0, _delayBeforeFinalWin);
                    }
                }, true));
        }

        /// <summary>
        /// The group is captured at build time, while HasBonusWin is checked at playback.
        /// </summary>
        public AbstractAction ApplyWinLineWin()
        {
            if (!HasWinLineWin)
            {
                return new EmptyIntervalAction(0);
            }

            var group = WinLineWinGroup;
            return new FuncIntervalAction(() =>
            {
                TotalWinController.ShowTotalWin(group.TotalJackPotWin ?? 0, _delayBeforeFinalWin);
                // The balance updater is resumed here only when there is no bonus win.
                if (!HasBonusWin)
                {
                    _balanceUpdater.ResumeUpdate(true);
                }
            }, true);
        }

        /// <summary>
        /// The final-win action runs first. The LazyAction then decides at playback between showing
        /// the popup followed by the unlock and a 600 pause, or the unlock alone.
        /// </summary>
        public AbstractAction ApplyFinalWin()
        {
            // для Free Spins в другой метод переехало
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(
                
                
                // применение выигрыша, дополнительно анимация "dynBack"
                new Game178ApplyFinalWinAction(_serviceContainer), 
                
                // анимация эпик вин
                new LazyAction(() =>
                {
                    // Read inside the LazyAction, so IsBigWin reflects state after
                    // Game178ApplyFinalWinAction has run.
                    bool isBigWin = EpicWinPopupController.IsBigWin;
                    var unlockBalanceAction = new FuncIntervalAction(() =>
                    {
                        _balanceUpdater.UnlockBalance();
                        if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                        {
                            return;
                        }
                        
                        // Outside free spins this resumes updates, passing true only when fast
                        // spins are off.
                        _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                    }, true);
                    if (isBigWin)
                    {
                        return new SequenceAction(
                            EpicWinPopupController.BuildPopupAction(_gameStateMachine.CurrentResponse),
                            unlockBalanceAction, new EmptyIntervalAction(600));
                    }
                    
                    return unlockBalanceAction;
                }));
        }
    }

    /// <summary>
    /// Captures the machine node's position and scale at construction as the rest pose that
    /// RemoveMachineAnticipation restores.
    /// </summary>
    public class MachineAnimationProvider
    {
        private readonly ServiceContainer _serviceContainer;
        private readonly Vector2D         _startPosition;
        private readonly Vector2D         _startScale;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly Node _machineNode;

        public MachineAnimationProvider(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
            _fadeReelsProvider = serviceContainer.GetService<IFadeReelsProvider>();
            var resourcesProvider = serviceContainer.GetService<IGameResourcesProvider>();
            _machineNode = resourcesProvider.SlotNode.FindById<Node>("machineNode");
            _startPosition = _machineNode.TransformModel.Position;
            _startScale = _machineNode.TransformModel.Scale;
        }

        /// <summary>
        /// Grows the uniform scale by value and raises Y by the gain in bounding height, both in
        /// parallel over the same duration. For example, a height of 400, scale 1 and value 0.1
        /// give endScale 1.1, height 440, difference 40, and Y moves from startY to startY−40. Y
        /// starts from the captured rest position, while scale starts from the current X scale.
        /// </summary>
        public AbstractAction MachineAnticipation(int duration, double value)
        {
            var endScale = _machineNode.TransformModel.Scale.X + value;
            var boundingHeight = _machineNode.BoundingRect.Height;
            var endBoundingHeight = _machineNode.BoundingRect.Height * endScale;
            var difference = endBoundingHeight - boundingHeight;

            var scaleAnimation = new InterpolateIntervalAction<double>()
            {
                Duration = duration,
                StartValue = _machineNode.TransformModel.Scale.X,
                EndValue = endScale,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };
            scaleAnimation.ValueChange += scaleValue =>
            {
                // Both axes take the X-derived value, so the scale stays uniform.
                _machineNode.TransformModel.Scale = new Vector2D((float) scaleValue, (float) scaleValue);
            };

            var moveAnimation = new InterpolateIntervalAction<double>()
            {
                Duration = duration,
                StartValue = _startPosition.Y,
                EndValue = _startPosition.Y - difference,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };
            moveAnimation.ValueChange += positionValue =>
            {
                _machineNode.TransformModel.Position = new Vector2D(_startPosition.X, (float) positionValue);
            };

            return new ParallelAction(
                new FuncIntervalAction(() =>
                {
                }, true),
                scaleAnimation,
                moveAnimation
            );
        }

        /// <summary>
        /// Starts from the pose current at build time and interpolates position and scale back to
        /// the captured rest values in parallel.
        /// </summary>
        public AbstractAction RemoveMachineAnticipation(int duration)
        {
            var moveAnimation = new InterpolateIntervalAction<double>()
            {
                Duration = duration,
                StartValue = _machineNode.TransformModel.Position.Y,
                EndValue = _startPosition.Y,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };
            moveAnimation.ValueChange += value =>
            {
                _machineNode.TransformModel.Position = new Vector2D(_startPosition.X, (float) value);
            };

            var scaleAnimation = new InterpolateIntervalAction<double>()
            {
                Duration = duration,
                StartValue = _machineNode.TransformModel.Scale.X,
                EndValue = _startScale.X,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };
            scaleAnimation.ValueChange += value =>
            {
                _machineNode.TransformModel.Scale = new Vector2D((float) value, (float) value);
            };

            SequenceAction sequence = new SequenceAction(
                new FuncIntervalAction(() =>
                {
                }, true),
                new ParallelAction(
                    moveAnimation,
                    scaleAnimation
                )
            );
            return sequence;
        }
    }
}
