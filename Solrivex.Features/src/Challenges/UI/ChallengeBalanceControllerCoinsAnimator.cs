/*
 * Adapts the shared balance controller coins animation to a task item in the challenge popup.
 * CreateViews writes the reward into the task's prize text and builds a separate amount view.
 * AddViews moves the coins, the balance controller and that amount view under the source node, so
 * positions are worked out relative to it. The appearance hook shows the amount before hiding the
 * task's box, and DisposeViews removes the amount view after the base views.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.BalanceController;
using Solrivex.Features.Challenges.BaseViews;
using Solrivex.Features.Challenges.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Challenges.UI
{
    public class
        ChallengeBalanceControllerCoinsAnimator : BalanceControllerCoinsAnimator<ChallengePopup,
            ChallengecoinsViewBase>
    {
        private readonly IChallengeManager _challengeManager;
        private readonly ChallengeResourceLoader _challengeResourceLoader;
        private readonly ChallengeTaskItem _taskItem;
        /// <summary>
        /// Created in CreateViews and disposed in DisposeViews; it is null until CreateViews has
        /// run, which the null check on disposal allows for.
        /// </summary>
        private ChallengeAmountViewBase _amount;

        public ChallengeBalanceControllerCoinsAnimator(
            IChallengeManager challengeManager,
            ChallengeResourceLoader challengeResourceLoader,
            IViewFactory viewFactory,
            ChallengePopup mainView,
            Node sourceNode,
            ChallengeTaskItem taskItem
        ) : base(viewFactory,
                 mainView,
                 sourceNode)
        {
            _challengeManager = challengeManager;
            _challengeResourceLoader = challengeResourceLoader;
            _taskItem = taskItem;
        }


        protected override void CreateViews(
            double rewardAmount,
            double initialBalance,
            Vector2D sourcePosition
        )
        {
            base.CreateViews(rewardAmount,
                             initialBalance,
                             sourcePosition);

            // The prize text uses the short coin format, while the amount view formats the same
            // reward with a different formatter.
            _taskItem.PrizeText.Text = NumberFormatter.FormatCoinsShort2(rewardAmount);
            _amount = _challengeResourceLoader.LoadChallengeAmountView(_challengeManager.Config);
            _amount.AmountControllerTxt.Text = NumberFormatter.Format(rewardAmount, 2);
            // The maximum draw order keeps the amount view above every sibling it is later added
            // beside.
            _amount.DrawOrder = int.MaxValue;
        }

        protected override async Task OnBalanceAppearance()
        {
            await base.OnBalanceAppearance()
                      .ConfigureAwait(false);
            _amount.Modes_show_Sync(true);

            await _taskItem.BoxAnim.SendEventAndWait("box_hide")
                           .ConfigureAwait(false);
        }

        protected override void AddViews()
        {
            base.AddViews();

            // Coins and the balance controller are detached from where the base placed them and
            // re-added under the source node, which is why the source and target positions below
            // are relative to it.
            Coins.Parent
                 .RemoveChild(Coins);
            SourceNode.AddChild(Coins);

            BalanceController.Parent
                             .RemoveChild(BalanceController);
            SourceNode.AddChild(BalanceController);
            SourceNode.AddChild(_amount);

            var position = SourceNode.PositionToParent(View.Parent);
            BalanceController.TransformModel.Position = new Vector2D(-position.X,
                                                                     -position.Y);
            // Coins start at the source node's origin, matching GetSourcePosition returning zero.
            Coins.TransformModel.Position = Vector2D.Zero;

            _taskItem.Parent.DrawOrder = View.Tasks.Select(task => task.Parent).Max(node => node.DrawOrder) + 1;
            _taskItem.ButtonModes_hide_Sync(false);
        }

        protected override Vector2D GetSourcePosition()
        {
            return Vector2D.Zero;
        }

        protected override Vector2D GetTargetPosition()
        {
            return BalanceController.Cointop.PositionToParent(SourceNode);
        }

        protected override void DisposeViews()
        {
            base.DisposeViews();

            _amount?.Parent.RemoveChild(_amount, ComponentRemoveMode.Dispose);
        }
    }
}
