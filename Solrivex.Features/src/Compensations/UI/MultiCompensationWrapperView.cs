/*
 * Wraps a loaded popup node tree as an ICompensationView and fills its counters from a
 * compensation's gifts or from a user reward. The constructor adds the root as a child, copies its
 * bounding rect, and requires OkBtn and CloseBtn, throwing ViewVerificationException if either is
 * missing. Their clicks are re-raised as OkBtnClicked and CloseBtnClicked. SetCompensation walks
 * every gift and writes the value for each matching currency type into a text node. SetReward
 * writes only the reward amount. All text nodes are optional, so a layout without one shows
 * nothing for that currency.
 */
namespace Solrivex.Features.Compensations.UI
{
    using MetroLog;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Pulse.Scene;
    using Shared.Utils;
    using Pulse;
    using System;
    using Solrivex.Common.Services;
    using Solrivex.Features.Compensations.Services;
    using Network.Api.Common.Dto;
    using Network.Api.Game.Dto;

    public class MultiCompensationWrapperView: Node, ICompensationView
    {
        private readonly Node _root;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly ButtonNode _okBtn;
        private readonly ButtonNode _closeBtn;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<MultiCompensationWrapperView>();

        /// <summary>
        /// Computed on every read from the OK button's current centre, so it follows layout
        /// changes.
        /// </summary>
        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;
   
        /// <summary>
        /// The wrapper uses the root's Game and ContentManager so it belongs to the same game
        /// context as the node tree it wraps.
        /// </summary>
        public MultiCompensationWrapperView(Node root, ILobbyArenaHolder lobbyArenaHolder) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            _root = root;
            _lobbyArenaHolder = lobbyArenaHolder;
            BoundingRect = root.BoundingRect;
            AddChild(root);
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            // Buttons are found by breadth-first search. A missing button ends construction, so
            // ButtonPosition and the click handlers can rely on both.
            if (_okBtn == null) throw new ViewVerificationException("Can not find field OkBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field CloseBtn");
            // Handlers are attached only after both lookups succeed.
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Each gift is matched by comparing its CurrencyType with an enum description string.
        /// Unmatched types are skipped. If two gifts share a type, the later gift's value
        /// overwrites the earlier one's text.
        /// </summary>
        public void SetCompensation(SimpleCompensationDTO gift)
        {
            foreach (var giftItem in gift.Gifts)
            {
                // Coins go into CompensationText, the same node SetReward writes, so whichever
                // method runs last sets the text.
                if (giftItem.CurrencyType == CurrencyType.Coins.GetDescription())
                {
                    var compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
                    if (compensationText != null)
                    {
                        compensationText.Text = NumberFormatter.Format(giftItem.Value, 2);
                    }
                }
                else if (giftItem.CurrencyType == CurrencyType.XpBooster.GetDescription())
                {
                    var xpBooterValue = _root.BfSearch<BitmapTextNode>("XPBoostersCount");
                    var xpBoosterDurationStates = _root.BfSearch<Node>("XPBoosterDurationStates");
                    var xPBoosterDuration = xpBoosterDurationStates?.BfSearch<BitmapTextNode>("XPBoosterDuration");
                    // The count is written only when the count node, the duration state node and
                    // its nested duration text are all found.
                    if (xpBooterValue != null && xpBoosterDurationStates != null && xPBoosterDuration != null)
                    {
                        // A missing durationMs parameter falls back to 14,400,000 ms, which is
                        // four hours.
                        var duration = giftItem.GetGiftParam<int>("durationMs", 4 * 60 * 60 * 1000);
                        // The duration setup goes through ContextMarshaller.Marshal with this
                        // view's Game instead of running inline. The lambda captures the duration
                        // value.
                        ContextMarshaller.Marshal(Game, () => Solrivex.Features.DoubleXP.UI.XpBlastPopupView.SetupDuration(TimeSpan.FromMilliseconds(duration), xpBoosterDurationStates, xPBoosterDuration));
                        xpBooterValue.Text = NumberFormatter.Format(giftItem.Value, 2);
                    }
                }
                else if (giftItem.CurrencyType == CurrencyType.ContestBooster.GetDescription())
                {
                    var cbValueText = _root.BfSearch<BitmapTextNode>("ContestBoostersCount");
                    if (cbValueText != null)
                    {
                        cbValueText.Text = NumberFormatter.Format(giftItem.Value, 2);
                    }
                }
                else if (giftItem.CurrencyType == CurrencyType.FreeSpins.GetDescription() || giftItem.CurrencyType == CurrencyType.ChooseFreeSpins.GetDescription())
                {
                    var fsCounter = _root.BfSearch<BitmapTextNode>("FreeSpinsCount");
                    if (fsCounter != null)
                    {
                        fsCounter.Text = NumberFormatter.Format(giftItem.Value, 2);
                    }
                }
                else if (giftItem.CurrencyType == CurrencyType.WheelSpins.GetDescription())
                {
                    // Wheel spins go into BonusWheelCount if the layout has that node.
                    var bwCounter = _root.BfSearch<BitmapTextNode>("BonusWheelCount");
                    if (bwCounter != null)
                    {
                        bwCounter.Text = NumberFormatter.Format(giftItem.Value, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Only CompensationText is updated. The reward's Amount must be non-null, since its Value
        /// is read.
        /// </summary>
        public void SetReward(UserRewardDTO reward)
        {
            var compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (compensationText != null)
            {
                // The formatter gets 0 here, whereas the gift counters above use 2.
                compensationText.Text = NumberFormatter.Format(reward.Amount.Value,0);
            }
        }

        /// <summary>
        /// Re-raises the OK click to subscribers. Nothing happens if there are none.
        /// </summary>
        private void OnOkBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            OkBtnClicked?.Invoke();
        }

        /// <summary>
        /// Virtual, so subclasses can change the close behaviour or raise the event differently.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
    }
}
