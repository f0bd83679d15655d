/*
 * Adapts the shared balance controller booster animation to one task item in the challenge popup.
 * AddViews reparents the inbox controller under the task's coin holder, lifts the task above its
 * siblings and takes the fly duration from the task's own booster animation, keeping the base
 * flight and the clip in step. The start and flying hooks then trigger that animation's states
 * after the base behaviour.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.BalanceController;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Features.Challenges.UI
{
    public class
        ChallengeBalanceControllerBoosterAnimator : BalanceControllerBoosterAnimator<ChallengePopup>
    {
        private readonly ChallengeTaskItem _taskItem;

        public ChallengeBalanceControllerBoosterAnimator(
            IViewFactory viewFactory,
            ChallengePopup mainView,
            Node sourceNode,
            Node boosterItem,
            ChallengeTaskItem taskItem) :
            base(viewFactory,
                 mainView,
                 sourceNode,
                 boosterItem)
        {
            _taskItem = taskItem;
        }


        protected override void AddViews()
        {
            _taskItem.CoinsHolder.AddChild(InboxController);
            var position = _taskItem.CoinsHolder.PositionToParent(View.Parent);
            InboxController.TransformModel.Position = new Vector2D(-position.X,
                                                                   -position.Y);

            // One above the highest draw order among all task parents, e.g. a top value of 5 gives
            // 6, so this task draws over the others while animating.
            _taskItem.Parent.DrawOrder = View.Tasks.Select(task => task.Parent).Max(node => node.DrawOrder) + 1;
            _taskItem.ButtonModes_hide_Sync(false);

            // Requires the booster_fly state's enter action to be an interval action, since the
            // cast fails otherwise.
            FlyDuration = ((AbstractIntervalAction) _taskItem.BoosterAnim.StateMachine
                          .GetChildState("booster_fly")
                          .EnterAction)
                .Duration;
        }

        protected override async Task OnAnimationStart()
        {
            await base.OnAnimationStart();

            await _taskItem.BoosterAnim.SendEventAndWait("booster_anim")
                           .ConfigureAwait(false);
        }

        protected override void OnStartFlying()
        {
            base.OnStartFlying();

            _taskItem.BoosterAnim.MarshalEvent("booster_fly");
        }

        protected override Vector2D GetSourcePosition()
        {
            return Vector2D.Zero;
        }
    }
}
