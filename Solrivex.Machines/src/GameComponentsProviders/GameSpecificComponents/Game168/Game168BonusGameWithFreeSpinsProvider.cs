/*
 * Adds an end-of-bonus win popup to the bonus-with-free-spins flow for this game. When the bonus
 * starts, it fills the bonus node's multiplier toolbar and jackpot values and clears any earlier
 * popup info. When the bonus finishes, it turns the bonus response into popup info, either a
 * credit win or one of four jackpot states. The constructor puts a lazily built popup animation in
 * front of EndBonus's enter action and locks the shown balance when Bonus exits, so the popup
 * plays over a frozen balance. The popup's last step unlocks and resumes balance updates and may
 * reset a personal jackpot counter.
 */
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168
{
    internal class Game168BonusGameWithFreeSpinsProvider : BonusGameWithFreeSpinsProvider
    {
        /// <summary>
        /// Holds what the end popup needs; OnBonusFinishing fills it and ShowBonusPopupAnimation
        /// reads it later. TotalWin is the selected paytable value before the multiplier, and
        /// TotalWinWithMultiplier is the response's total. ResetJackpotId is -1 when no jackpot
        /// counter should be reset.
        /// </summary>
        private class BonusWinPopupInfo
        {
            public string PopupState;
            public string FlyDest;
            public string FlyStart;

            public double TotalWin;
            public double TotalWinWithMultiplier;
            public int Multiplier;

            /// <summary>
            /// These use the same units as an action's Duration, and together they add up to the
            /// enter-action duration of the chosen popup state.
            /// </summary>
            public int FlyAnimationDelay;
            public int TotalAnimationDuration;

            public int ResetJackpotId;
        }

        private const string TARGET_WIN_TYPE = "credit";
        private const string DEFAULT_POPUP_STATE = "default";

        private const string BONUS_MULTIPLICATOR_TEXT_ID = "bonus_mult";
        private const string BONUS_TOOLBAR_NODE_ID = "toolbar";

        private const string POPUP_MULTIPLICATOR_TEXT_ID = "bonus_mult";
        private const string POPUP_MULTIPLICATOR_NODE_ID = "toolbar";

        private const string POPUP_WIN_CREDIT_STATE = "credit";
        private const string POPUP_MULTIPLICATOR_HIDE_STATE = "default_toolbar";
        private const string POPUP_MULTIPLICATOR_SHOW_STATE = "mult_toolbar";

        private readonly ServiceContainer _container;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IHierarchicContentManager _contentManager;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly FlyActionHelper _flyActionHelper;
        private readonly Node _popupNode;

        private BonusWinPopupInfo _bonusWinPopupInfo;
        private SpinningPersonalJackpotCounterProvider _jackpotCounterProvider;
        public Game168BonusGameWithFreeSpinsProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            List<string> externalScenesIds = null,
            bool needSharing = true,
            params string[] fsTypes) : base(container, false, true, externalScenesIds, needSharing, fsTypes)
        {
            _container = container;
            _contentManager = contentManager;
            _root = container.GetService<ISlotGame>().GameNode;
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _flyActionHelper = new FlyActionHelper(_container);
            _balanceUpdater = _container.GetService<IBalanceUpdater>();

            // The `as` cast gives null when the registered provider is of another type; the value
            // is used only when a popup resets jackpot 2 or 3.
            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>() as SpinningPersonalJackpotCounterProvider;

            _popupNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManager,
                "scene_mobile.scene");
            // The popup is loaded once and reused for every bonus. It starts in the default state
            // and is attached to _root only while it is being prepared or shown.
            _popupNode.Initialize();
            _popupNode.StateMachine.SwitchToState(DEFAULT_POPUP_STATE);

            _popupNode.DrawOrder = 1000;

            // LazyAction delays building the popup until EndBonus is entered, so it reads the
            // _bonusWinPopupInfo set in OnBonusFinishing; EndBonus's original enter action runs
            // only after the popup sequence ends.
            _gameStateMachine.EndBonus.EnterAction = new SequenceAction(new LazyAction(ShowBonusPopupAnimation),
                _gameStateMachine.EndBonus.EnterAction);

            // Freezes the shown balance at the multiplied win as the bonus exits. The popup's final
            // step unlocks it; if no popup info exists, it locks at 0 and ShowBonusPopupAnimation
            // unlocks it at once.
            _gameStateMachine.Bonus.Exiting += () => _balanceUpdater.LockBalance(_bonusWinPopupInfo?.TotalWinWithMultiplier ?? 0);
        }

        /// <summary>
        /// A multiplier above 1 writes its value and shows the toolbar's multiplier state, while 1
        /// or less hides it. Each "jackPot" paytable entry fills the text node "jackpot_val_" plus
        /// its value, so value 2 goes to "jackpot_val_2", shown with at most 9 digits.
        /// </summary>
        protected override void OnBonusStarted()
        {
            var toolbar = BonusNode.FindById(BONUS_TOOLBAR_NODE_ID);
            var multiplicatorValue = BonusGame.BonusResponse.result.multiplier;
            if (multiplicatorValue > 1)
            {
                var multText = BonusNode.FindById<BitmapTextNode>(BONUS_MULTIPLICATOR_TEXT_ID);
                multText.Text = multiplicatorValue.ToString();
                toolbar.StateMachine.SwitchToState(POPUP_MULTIPLICATOR_SHOW_STATE);
            }
            else
                toolbar.StateMachine.SwitchToState(POPUP_MULTIPLICATOR_HIDE_STATE);

            foreach (var paytableItem in BonusGame.BonusResponse.currentRound.paytable)
            {
                if (paytableItem.type != "jackPot") continue;

                var jackpotNodeId = "jackpot_val_" + paytableItem.value;
                var jackNode = BonusNode.FindById<BitmapTextNode>(jackpotNodeId);
                jackNode.Text = NumberFormatter.FormatCoinsWithMaxDigits(paytableItem.totalValue, 9, false);
            }

            // Clears info left from an earlier bonus, so EndBonus falls back to releasing the
            // balance only, unless OnBonusFinishing sets new info.
            _bonusWinPopupInfo = null;

            base.OnBonusStarted();
        }

        protected override async Task OnBonusFinishing()
        {
            var multiplierValue = BonusGame.BonusResponse.result.multiplier;
            var totalWin = BonusGame.BonusResponse.result.totalWin;
            var winType = BonusGame.BonusResponse.result.WinName;

            // Only the win name "credit" takes the credit popup; any other name takes the jackpot
            // path, which throws when the paytable value is outside 0 to 3.
            if (winType == TARGET_WIN_TYPE)
                _bonusWinPopupInfo = CreateCreditWin(multiplierValue, totalWin);
            else
                _bonusWinPopupInfo = ShowJackpot(multiplierValue, totalWin);

            await base.OnBonusFinishing();
        }

        private BonusWinPopupInfo CreateCreditWin(int multiplierValue, double totalWin)
        {
            // The first selected button's index picks the won paytable entry, so at least one
            // selected button is required.
            var index = BonusGame.BonusResponse.currentRound.selectedButtons[0].index;
            var paytableItem = BonusGame.BonusResponse.currentRound.paytable[index];
            var flyAnimationDelay = 1700;
            // The state's enter action must be an AbstractIntervalAction. For example, an enter
            // action lasting 5000 gives 5000 - 1700 = 3300, which is the wait that follows the fly
            // delay.
            var totalAnimationDuration = ((_popupNode.StateMachine.FindStateById(POPUP_WIN_CREDIT_STATE).EnterAction as AbstractIntervalAction).Duration - flyAnimationDelay);

            return new BonusWinPopupInfo
            {
                PopupState = POPUP_WIN_CREDIT_STATE,
                FlyDest = "credit_holder",
                FlyStart = "credit_mult_holder",
                TotalWin = paytableItem.totalValue,
                TotalWinWithMultiplier = totalWin,
                Multiplier = multiplierValue,
                FlyAnimationDelay = flyAnimationDelay,
                TotalAnimationDuration = totalAnimationDuration,
                ResetJackpotId = -1
            };
        }

        private BonusWinPopupInfo ShowJackpot(int multiplierValue, double totalWin)
        {
            var index = BonusGame.BonusResponse.currentRound.selectedButtons[0].index;
            var paytableItem = BonusGame.BonusResponse.currentRound.paytable[index];

            int resetJackpotId = -1;
            var popupState = "jackpot";
            // Paytable value 0 to 3 maps to states jackpot1 to jackpot4. Only values 2 and 3 also
            // set a counter to reset, and that counter id equals the value.
            switch (paytableItem.value)
            {
                case 0:
                    popupState += 1.ToString();
                    break;
                case 1:
                    popupState += 2.ToString();
                    break;
                case 2:
                    resetJackpotId = 2;
                    popupState += 3.ToString();
                    break;
                case 3:
                    resetJackpotId = 3;
                    popupState += 4.ToString();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("JackpotInfo.value", paytableItem.value, "Unknown jackpot type");
            }

            var flyAnimationDelay = 1700;
            var totalAnimationDuration = ((_popupNode.StateMachine.FindStateById(popupState).EnterAction as AbstractIntervalAction).Duration - flyAnimationDelay);

            return new BonusWinPopupInfo
            {
                PopupState = popupState,
                FlyDest = "jackpot_holder",
                FlyStart = "jackpot_mult_holder",
                TotalWin = paytableItem.totalValue,
                TotalWinWithMultiplier = totalWin,
                Multiplier = multiplierValue,
                FlyAnimationDelay = flyAnimationDelay,
                TotalAnimationDuration = totalAnimationDuration,
                ResetJackpotId = resetJackpotId
            };
        }

        /// <summary>
        /// Appends steps to the caller's list in this order: switch the popup toolbar to
        /// "mult_anim", run the helper's two fly actions from startNode to destinationNode using
        /// the feature_multiplier scene, then count the total up from startWin to totalWin.
        /// </summary>
        private void CreateFlyAnim(int multiplierValue, List<AbstractAction> actions, double startWin, double totalWin, Node destinationNode, Node startNode)
        {
            var flyActions = _flyActionHelper.CollectFromHolderToMachineHolder
                (startNode,
                destinationNode,
                multiplierValue,
                true,
                true,
                "feature_multiplier.scene",
                "bonus_mult",
                "anim",
                true,
                true,
                4,
                false,
                false,
                0,
                null,
                null);

            actions.Add(new FuncIntervalAction(() => _popupNode.FindById(POPUP_MULTIPLICATOR_NODE_ID).StateMachine.SwitchToState("mult_anim"), true));
            actions.Add(flyActions.Item1);
            actions.Add(flyActions.Item2);
            actions.Add(PopupTotalAnimation(startWin, totalWin));
        }

        private AbstractIntervalAction PopupTotalAnimation(double startValue, double endValue)
        {
            // A linear count-up over 600: going from 100 to 300, amount 0.5 gives 200. Every value
            // change rewrites all "total_win_text" nodes with zero decimals.
            var animation = new InterpolateIntervalAction<double>
            {
                Duration = 600,
                StartValue = startValue,
                EndValue = endValue,
                InterpolateFunction = (value1, value2, amount) =>
                {
                    var maxValue = value1 + (value2 - value1) * amount;
                    return maxValue;
                }
            };
            animation.ValueChange += value =>
            {
                foreach (var totalWinText in _popupNode.FindAllById<BitmapTextNode>("total_win_text"))
                    totalWinText.Text = NumberFormatter.Format(value, 0);
            };
            return animation;
        }

        /// <summary>
        /// Sets Dirty to 2 and recomputes world transforms depth first for the whole subtree; a
        /// node with null Children ends that branch.
        /// </summary>
        private void RecalculatePosition(BaseNode node)
        {
            node.TransformModel.Dirty = 2;
            node.TransformModel.CalculateWorldParams();

            if (node.Children == null) return;

            foreach (var child in node.Children)
            {
                RecalculatePosition(child);
            }
        }

        /// <summary>
        /// Returns only the balance release when no win info was captured, so EndBonus still proceeds.
        /// </summary>
        private AbstractAction ShowBonusPopupAnimation()
        {
            if (_bonusWinPopupInfo == null)
                return new FuncIntervalAction(() =>
                {
                    _balanceUpdater.UnlockBalance();
                    _balanceUpdater.ResumeUpdate(true);
                }, true);

            // A multiplier of 1 or less keeps the toolbar in its hidden state and adds no fly or
            // count-up steps.
            var multiStateIdToActivate = _bonusWinPopupInfo.Multiplier <= 1
                ? POPUP_MULTIPLICATOR_HIDE_STATE
                : POPUP_MULTIPLICATOR_SHOW_STATE;

            // The leading empty action keeps the sequence non-empty when no fly steps are added.
            var actions = new List<AbstractAction>
            {
                new EmptyIntervalAction(0)
            };

            // The popup is attached for a moment while its state is switched and world transforms
            // are recomputed, so the holder nodes used by the fly actions get positions in the
            // game scene. It is then detached until the sequence's first step adds it back.
            _root.AddChild(_popupNode);

            // The text starts at the win before the multiplier; the count-up later raises it to
            // the multiplied total.
            foreach (var totalWinText in _popupNode.FindAllById<BitmapTextNode>("total_win_text"))
                totalWinText.Text = NumberFormatter.Format(_bonusWinPopupInfo.TotalWin, 0);

            _popupNode.StateMachine.SwitchToState(_bonusWinPopupInfo.PopupState);

            RecalculatePosition(_popupNode);

            _root.RemoveChild(_popupNode);

            if (_bonusWinPopupInfo.Multiplier > 1)
            {
                var multiText = _popupNode.FindById<BitmapTextNode>(POPUP_MULTIPLICATOR_TEXT_ID);
                multiText.Text = _bonusWinPopupInfo.Multiplier.ToString();

                var destinationNode = _popupNode.FindById(_bonusWinPopupInfo.FlyDest);
                var startNode = _popupNode.FindById(_bonusWinPopupInfo.FlyStart);

                CreateFlyAnim(_bonusWinPopupInfo.Multiplier, actions, _bonusWinPopupInfo.TotalWin,
                    _bonusWinPopupInfo.TotalWinWithMultiplier, destinationNode, startNode);
            }

            _popupNode.FindById(POPUP_MULTIPLICATOR_NODE_ID).StateMachine.SwitchToState(multiStateIdToActivate);

            // Timeline: show the popup, wait FlyAnimationDelay, then run the fly and count-up
            // steps alongside a wait of TotalAnimationDuration, so this stage lasts at least the
            // rest of the state animation; after that, clean up.
            var animation = new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _root.AddChild(_popupNode);
                }, true),

                new EmptyIntervalAction(_bonusWinPopupInfo.FlyAnimationDelay),
                new ParallelAction(
                    new SequenceAction(actions),
                    new EmptyIntervalAction(_bonusWinPopupInfo.TotalAnimationDuration)),

                new FuncIntervalAction(() =>
                {
                    // Returns the popup to its default state for reuse and removes it. It then
                    // releases the balance locked on Bonus exit and, for jackpot 2 or 3, resets
                    // that counter.
                    _popupNode.StateMachine.SwitchToState(DEFAULT_POPUP_STATE);
                    _root.RemoveChild(_popupNode);

                    _balanceUpdater.UnlockBalance();
                    _balanceUpdater.ResumeUpdate(true);

                    if (_bonusWinPopupInfo.ResetJackpotId >= 0)
                        _jackpotCounterProvider.ResetJackpotValue(_bonusWinPopupInfo.ResetJackpotId);
                }, true)
            );

            return animation;
        }
    }
}
