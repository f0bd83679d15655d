/*
 * Thin view over the win-popup base. It formats the balance delta as a whole number, reports the
 * collect button center and the sharing checkbox state, and reveals that checkbox on the game
 * context.
 */
namespace Solrivex.Features.Challenges.UI
{
    using BaseViews;
    using Solrivex.Common.Util;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public class ChallengeWinPopup : ChallengeChallengeWinViewBase
    {
        public ChallengeWinPopup(Node root) : base(root)
        {
        }

        public void SetReward(double balanceDelta)
        {
            // The cast truncates, so 1234.9 is formatted as 1234.
            PrizeText.Text = NumberFormatter.Format((long)balanceDelta);
        }

        public Vector2D CollectBtnPosition => _collectSubscribedPopupBtn.GetNodeCenter();

        public bool SharingChecked => _shareCheckbox.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Sent on the game context before Down is set, so the checkbox is switched to its
                // "up" state and then takes the default check value.
                _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up"));
                _shareCheckbox.Down = sharingDefault;
            });
        }
    }
}
