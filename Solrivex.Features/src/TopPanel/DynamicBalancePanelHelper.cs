/*
 * Animates a balance counter on a top panel while coins fly to it, and resolves a task when the
 * whole sequence has finished. Show handles one coin and ShowMultipleAnimations handles several.
 * Each builds a panel view, puts the starting balance on it, adds it to the holder and awaits the
 * matching private sequence. Each sequence runs on the shared _activator and completes a
 * TaskCompletionSource as its last step. For FromExistingBalance, the balance updater is resumed
 * only after that await returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.BaseViews.Panels.Top;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Coins;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Scene;
using Component = Pulse.Components.GameComponent;

namespace Solrivex.Features.TopPanel
{
    public class DynamicBalancePanelHelper
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DynamicBalancePanelHelper>();
        private readonly IViewFactory _viewFactory;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ICoinsHolder _coinsHolder;
        private readonly IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// Shared by every call, so a new animation replaces the action and activator of an earlier
        /// one.
        /// </summary>
        private ActionActivator _activator;
        private IBalanceHelperView _currentBalanceHelperView;
        public DynamicBalancePanelHelper(
            IViewFactory viewFactory, 
            IUserInfoHolder userInfoHolder, 
            ICoinsHolder coinsHolder, 
            IBalanceUpdater balanceUpdater)
        {
            _viewFactory = viewFactory;
            _userInfoHolder = userInfoHolder;
            _coinsHolder = coinsHolder;
            _balanceUpdater = balanceUpdater;
        }

        public async Task Show(
            BaseNode holder, 
            Vector2D startPosition, 
            double rewardAmount, 
            int? duration = null,
            CoinType coinType = CoinType.Spiral,
            BalanceAnimationType animationType = BalanceAnimationType.FromTop)
        {
            // Created here so that StartBalanceAnimation can stop it and assign its action.
            _activator = new ActionActivator(holder.Game);
            var balanceController = animationType == BalanceAnimationType.FromTop
                ? _viewFactory.CreateView<FromTopBalanceHelperView>()
                : (IBalanceHelperView) _viewFactory.CreateView<FromExistingBalanceHelperView>();
            ((Node) balanceController).Initialize();
            balanceController.DrawOrder = 2147483645;
            // The user's balance already includes the reward, so counting starts from the value
            // before it; e.g. balance 1500 and reward 500 start at 1000 and count up to 1500.
            var initialBalance = _userInfoHolder.User.Balance - rewardAmount;
            // The text is set before the panel is attached, so it never shows an earlier value.
            DisplayBalance(balanceController, initialBalance);
            // Attaching the panel goes through ContextMarshaller on the holder's game.
            ContextMarshaller.Marshal(holder.Game, () => holder.AddChild((Node) balanceController));
            await StartBalanceAnimation(balanceController, startPosition, coinType,
                    initialBalance, _userInfoHolder.User.Balance, duration, holder, true)
                .ConfigureAwait(false);
            // Resumed only after the awaited sequence has run to its completion step.
            if (animationType == BalanceAnimationType.FromExistingBalance)
            {
                _balanceUpdater.ResumeUpdate();
            }
        }

        public async Task ShowMultipleAnimations(
            BaseNode holder, 
            List<AnimationDescription> animationDescriptions,
            BalanceAnimationType animationType = BalanceAnimationType.FromTop)
        {
            var balanceController = animationType == BalanceAnimationType.FromTop
                ? _viewFactory.CreateView<FromTopBalanceHelperView>()
                : (IBalanceHelperView) _viewFactory.CreateView<FromExistingBalanceHelperView>();
            ((Node) balanceController).Initialize();
            balanceController.DrawOrder = 2147483645;
            var initialBalance = _userInfoHolder.User.Balance;
            DisplayBalance(balanceController, initialBalance);
            ContextMarshaller.Marshal(holder.Game, () => holder.AddChild((Node) balanceController));
            // The end value is the start plus all amounts; e.g. 1000 with amounts 200 and 300
            // counts to 1500.
            await StartMultipleBalanceAnimation(balanceController, animationDescriptions,
                    initialBalance, 
                    initialBalance + 
                            animationDescriptions.Sum(x => x.Amount),
                    holder)
                .ConfigureAwait(false);
            if (animationType == BalanceAnimationType.FromExistingBalance)
            {
                _balanceUpdater.ResumeUpdate();
            }
        }
        
        private async Task StartBalanceAnimation(
            IBalanceHelperView balanceController, 
            Vector2D startPosition, 
            CoinType coinType,
            double startBalance, 
            double endBalance, 
            int? duration,
            BaseNode holder,
            bool needShowBalance)
        {
            // Show always passes needShowBalance as true.
            Log.Info($"{nameof(startBalance)} = {startBalance}, " +
                     $"{nameof(endBalance)} = {endBalance}");
            if (needShowBalance)
            {        
                // Waits for the panel's show event to finish before any coin moves.
                await balanceController.Modes.SendEventAndWait("balanceControlloer_show", true);
            }
            // Stops the activator before its Action is replaced.
            _activator.Stop();
            var coin = _coinsHolder.ChooseCoinByDistance(
                coinType, startPosition, balanceController.Cointop.TransformModel.WorldPosition);
            var oldPauseAfterFlying = coin.PauseAfterFlying;
            var oldPauseBeforeFlying = coin.PauseBeforeFlying;
            // With no duration, 500 ms is used for the balance count and the pause after hiding. A
            // given duration also becomes the coin's pause after flying.
            if (!duration.HasValue)
            {
                duration = 500;
            }
            else
            {
                coin.PauseAfterFlying = duration.Value;
            }
            // The coin flies from startPosition to the panel's coin icon in world coordinates.
            var action = CoinAnimator.PrepareCoinFlyAction(coin, startPosition, 
                balanceController.Cointop.TransformModel.WorldPosition, coin.FlyDuration);
            var balanceAnimateAction = new InterpolateIntervalAction<double>()
            {
                StartValue = startBalance,
                EndValue = endBalance,
                Duration = duration.Value,
                InterpolateFunction = (start, end, amount) =>
                    start + (end - start) * amount
            };
            // Every interpolated value is rounded and written to the panel text.
            balanceAnimateAction.ValueChange += val =>
            {
                DisplayBalance(balanceController, Math.Round(val));
            };
            TaskCompletionSource<bool> completion = new TaskCompletionSource<bool>();
            // The steps run in order: pause, fly while playing the end animation, pause, reset the
            // coin, count the balance, hide the panel, wait, remove the panel on the game context,
            // restore the coin's pauses, complete.
            _activator.Action = new SequenceIntervalAction(
                new EmptyIntervalAction(coin.PauseBeforeFlying),
                new ParallelIntervalAction(action, 
                    new FuncIntervalAction(() => coin.Root_end())),
                new EmptyIntervalAction(coin.PauseAfterFlying),
                // hide coin
                new FuncIntervalAction(() => coin.Root_default()),
                balanceAnimateAction, // balance update
                // after balance update hide panel and pause
                new FuncIntervalAction(() => balanceController.Modes_balanceControlloer_hide()),
                new EmptyIntervalAction(duration.Value),
                new FuncIntervalAction(() => ContextMarshaller.Marshal(holder.Game, () =>
                {
                    ((Node) balanceController).Parent?.RemoveChild((Node) balanceController);
                })),
                new FuncIntervalAction(() =>
                {
                    coin.PauseAfterFlying = oldPauseAfterFlying;
                    coin.PauseBeforeFlying = oldPauseBeforeFlying;
                }),
                new FuncIntervalAction(() => completion.SetResult(true))
            );
            // The coin is reset to its default state before its animation starts, so each run
            // begins from the same state.
            coin.Root_default();
            coin.Root_anim();
            _activator.Start();
            // Returns only after the final step calls SetResult.
            await completion.Task.ConfigureAwait(false);
        }

        async Task StartMultipleBalanceAnimation(
            IBalanceHelperView balanceController, 
            List<AnimationDescription> animationDescriptions,
            double startBalance, 
            double endBalance, 
            BaseNode holder)
        {
            Log.Info($"{nameof(startBalance)} = {startBalance}, " +
                     $"{nameof(endBalance)} = {endBalance}");
            await balanceController.Modes.SendEventAndWait("balanceControlloer_show", true);
            var flyActions = new List<AbstractAction>(); 
            var cleanUpActions = new List<AbstractAction>();
            var delayBeforeBalanceUpdate = 0;
            // Each description gets its own coin view, added to the parent node that GetCoinType
            // returns. The coin is removed again during cleanup.
            for (var i = 0; i < animationDescriptions.Count; i++)
            {
                var (coinType, parentNode) = _coinsHolder.GetCoinType(animationDescriptions[i].CoinType, 
                    animationDescriptions[i].StartPosition, balanceController.Cointop.TransformModel.WorldPosition);
                var coinNode = _viewFactory.CreateView(coinType);
                var coin = (ICoinNode) coinNode;
                parentNode.AddChild(coinNode);
                var amount = animationDescriptions[i].Amount;
                var action = CoinAnimator.PrepareCoinFlyAction(coin, animationDescriptions[i].StartPosition,
                    balanceController.Cointop.TransformModel.WorldPosition, coin.FlyDuration);
                // ShiftTime staggers the coins. Each coin shows only after its shift, then pauses,
                // flies, pauses and credits its amount.
                var flyAction = new SequenceAction(
                    new EmptyIntervalAction(animationDescriptions[i].ShiftTime),
                    new FuncIntervalAction(() =>
                    {
                        coin.Root_default();
                        coin.Root_anim();
                    }),
                    new EmptyIntervalAction(coin.PauseBeforeFlying),
                    new ParallelIntervalAction(action, new FuncIntervalAction(() => coin.Root_end())),
                    new EmptyIntervalAction(coin.PauseAfterFlying),
                    // hide the coin
                    new FuncIntervalAction(() =>
                    {
                        _userInfoHolder.User.Balance += amount;
                        coin.Root_default();
                    })
                );
                // Counting starts after the first coin's two pauses; e.g. 200 before and 300 after
                // gives a 500 ms delay.
                if (i == 0)
                {
                    delayBeforeBalanceUpdate = coin.PauseBeforeFlying + coin.PauseAfterFlying;
                }
                flyActions.Add(flyAction);
                cleanUpActions.Add(new FuncIntervalAction(() => parentNode.RemoveChild(coinNode)));
            }

            // Last() throws on an empty list. A last ShiftTime of 300 makes the count run for 800
            // ms.
            var balanceUpdateDuration = 500 + animationDescriptions.Last().ShiftTime;
            var balanceAnimateAction = new InterpolateIntervalAction<double>()
            {
                StartValue = startBalance,
                EndValue = endBalance,
                Duration = balanceUpdateDuration,
                InterpolateFunction = (start, end, amount) =>
                    start + (end - start) * amount
            };
            balanceAnimateAction.ValueChange += val =>
            {
                DisplayBalance(balanceController, Math.Round(val));
            };

            TaskCompletionSource<bool> completion = new TaskCompletionSource<bool>();
            // Any earlier activator is stopped, and a fresh one is bound to the holder's game.
            _activator?.Stop();
            _activator = new ActionActivator(holder.Game);
            // The coin flights run alongside the balance sequence: delay, count, 500 ms, hide, 500
            // ms, remove panel, remove coin nodes, complete.
            _activator.Action = new ParallelAction(
                new ParallelAction(flyActions), 
                new SequenceAction(new EmptyIntervalAction(delayBeforeBalanceUpdate),
                balanceAnimateAction,
                // after balance update pause and hide panel
                new EmptyIntervalAction(500),
                new FuncIntervalAction(() => balanceController.Modes_balanceControlloer_hide()),
                new EmptyIntervalAction(500),
                new FuncIntervalAction(() =>
                {
                    ((Node) balanceController).Parent?.RemoveChild((Node) balanceController);
                }),
                new ParallelAction(cleanUpActions),
                new FuncIntervalAction(() => completion.SetResult(true))
            ));
            _activator.Start();
            await completion.Task.ConfigureAwait(false);
        }

        private void DisplayBalance(IBalanceHelperView balanceController, double balance)
        {
            // Rounds again, so callers may pass unrounded values.
            balanceController.Coins.Text = NumberFormatter.Format(Math.Round(balance));
        }
    }

    /// <summary>
    /// Adapts the top balance view base to IBalanceHelperView through explicit members, so the
    /// helper drives both panel kinds the same way.
    /// </summary>
    internal class FromTopBalanceHelperView : 
        PanelsTopBalanceControllerViewBase, 
        IBalanceHelperView
    {
        public FromTopBalanceHelperView(Node root) : base(root)
        {
        }
        
        Node IBalanceHelperView.Modes => Modes;
        Node IBalanceHelperView.Cointop => Cointop;
        BitmapTextNode IBalanceHelperView.Coins => Coins;
        void IBalanceHelperView.Modes_balanceControlloer_hide() => Modes_balanceControlloer_hide();
    }
    
    /// <summary>
    /// Same adapter over the aspect view base, used for the FromExistingBalance animation type.
    /// </summary>
    internal class FromExistingBalanceHelperView : 
        PanelsTopBalanceControllerAspectViewBase, 
        IBalanceHelperView
    {
        public FromExistingBalanceHelperView(Node root) : base(root)
        {
        }

        Node IBalanceHelperView.Modes => Modes;
        Node IBalanceHelperView.Cointop => Cointop;
        BitmapTextNode IBalanceHelperView.Coins => Coins;
        void IBalanceHelperView.Modes_balanceControlloer_hide() => Modes_balanceControlloer_hide();
    }

    /// <summary>
    /// Groups a holder node, a flying view, its start position and bounds.
    /// </summary>
    public class InboxFlyingViewConfiguration
    {
        public BaseNode Holder { get; set; }
        public Node FlyingView { get; set; }
        public Vector2D StartPosition { get; set; }
        public Rectangle Bounds { get; set; }
    }
}
