/*
 * Wraps a loaded node tree as an inbox item and fills in its text nodes from a compensation's
 * gifts. The constructor adds the root as a child and copies its bounding rect. It requires OkBtn,
 * CloseBtn and InfoBtn, throwing ViewVerificationException if any is missing, and wires their
 * clicks to ButtonClicked, CloseBtnClicked and InfoBtnClicked. Setting Gift walks every gift and
 * picks the text nodes by currency type. Those nodes are optional, so a layout without one leaves
 * that currency undisplayed without error. Priority is a plain settable value that this class
 * never reads.
 */
namespace Solrivex.Features.Compensations.UI
{
    using MetroLog;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Pulse.Scene;
    using Solrivex.Shared.Utils;
    using Pulse;
    using System;
    using Solrivex.Common.Services;
    using Solrivex.Features.Compensations.Services;
    using Solrivex.Network.Api.Game.Dto;
    using Solrivex.Network.Api.Common.Dto;
    using Solrivex.Features.Inapps.UI;
	using Solrivex.Features.DoubleXP.UI;

	public class MultiCompensationInboxWrapperView : Node, IInboxCompensationView, IInBoxItemView
    {
        private readonly Node _root;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly ButtonNode _okBtn;
        private readonly ButtonNode _closeBtn;
        private readonly ButtonNode _infoBtn;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<MultiCompensationInboxWrapperView>();

        private SimpleCompensationDTO _gift;

        public event Action ButtonClicked;
        /// <summary>
        /// Stored only. Whatever orders inbox items must set and read it.
        /// </summary>
        public int Priority { get; set; }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public event Action CloseBtnClicked;
        
        public event Action InfoBtnClicked;

        /// <summary>
        /// The wrapper takes the root's Game and ContentManager, so it belongs to the same game
        /// context as the node tree it wraps.
        /// </summary>
        public MultiCompensationInboxWrapperView(Node root, ILobbyArenaHolder lobbyArenaHolder) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            _root = root;
            _lobbyArenaHolder = lobbyArenaHolder;
            // The bounding rect is copied before the root is added, so the wrapper takes the size
            // of the loaded layout.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            // Each button is found by a breadth-first search under the root. A missing button
            // fails construction at once, so later click handlers can rely on all three being
            // present.
            if (_okBtn == null) throw new ViewVerificationException("Can not find field OkBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field CloseBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field InfoBtn");
            // Handlers are attached only after all three lookups succeed, so no handler is
            // attached to a wrapper that throws.
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// The OK button is exposed as ButtonClicked, not as an OK-named event.
        /// </summary>
        private void OnOkBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            ButtonClicked?.Invoke();
        }

        /// <summary>
        /// Virtual, so subclasses can change what a close click does.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            InfoBtnClicked?.Invoke();
        }

        /// <summary>
        /// The getter returns whatever was last assigned. The setter stores the value first and
        /// then updates the view, so a null value or null Gifts throws after the field is already
        /// replaced.
        /// </summary>
        public SimpleCompensationDTO Gift {
            get {
                return _gift;
            }
            set
            {
                _gift = value;
                // Only the text nodes for currencies present in this gift list are written. Nodes
                // filled by an earlier assignment keep their old text if their currency is absent
                // now.
                foreach (var gift in _gift.Gifts)
                {
                    // CurrencyType is compared with the enum's description string, so gifts must
                    // carry that exact text to be matched. Gifts of any other type are skipped.
                    if (gift.CurrencyType == CurrencyType.Coins.GetDescription())
                    {
                        var coinText = _root.BfSearch<BitmapTextNode>("CoinsText");
                        if (coinText != null)
                        {
                            coinText.Text = NumberFormatter.Format(gift.Value, 2);
                        }
                    } else if (gift.CurrencyType == CurrencyType.XpBooster.GetDescription())
                    {
                        var boosterTime = _root.BfSearch<Node>("BoosterTime");
                        var xpBoosterDuration = boosterTime?.BfSearch<BitmapTextNode >("XPBoosterDuration");
                        var xpText = _root.BfSearch<BitmapTextNode>("XPText");
                        // All three booster nodes must exist. If any is missing, neither the
                        // duration nor the XP amount is shown.
                        if (boosterTime != null && xpBoosterDuration != null && xpText != null)
                        {
                            // If the gift has no durationMs parameter, 4 * 60 * 60 * 1000 =
                            // 14,400,000 ms, which is four hours, is used.
                            var duration = gift.GetGiftParam<int>("durationMs", 4 * 60 * 60 * 1000);
                            // The duration setup is passed to ContextMarshaller.Marshal with this
                            // view's Game instead of being run inline. The duration value is
                            // captured by the lambda.
                            ContextMarshaller.Marshal(Game, () => XpBlastPopupView.SetupDuration(TimeSpan.FromMilliseconds(duration), boosterTime, xpBoosterDuration));
                            xpText.Text = NumberFormatter.Format(gift.Value, 2);
                        }
                    }
                    else if (gift.CurrencyType == CurrencyType.ContestBooster.GetDescription())
                    {
                        var cbText = _root.BfSearch<BitmapTextNode>("CBText");
                        if (cbText != null)
                        {
                            cbText.Text = NumberFormatter.Format(gift.Value, 2);
                        }
                    } else if (gift.CurrencyType == CurrencyType.FreeSpins.GetDescription())
                    {
                        var fsText = _root.BfSearch<BitmapTextNode>("FSText");
                        var slotNameText = _root.BfSearch<BitmapTextNode>("SlotName");
                        // The count and the slot name are both written only when both nodes exist.
                        if (fsText != null && slotNameText != null)
                        {
                            fsText.Text = NumberFormatter.Format(gift.Value, 2);
                            // The machine is looked up by the gift's machineId parameter, which is
                            // null when that parameter is absent. If no machine is found, the slot
                            // name text keeps its current value.
                            var machine = _lobbyArenaHolder.GetMachineById(gift.GetGiftParam<string>("machineId", null));
                            if (machine != null)
                            {
                                slotNameText.Text = machine.Title;
                            }
                        }
                    }
					else if (gift.CurrencyType == CurrencyType.WheelSpins.GetDescription() )
                   {
                       // A wheel spin gift writes only BWText. Layouts without that node show
                       // nothing for it.
                       var bwText = _root.BfSearch<BitmapTextNode>("BWText");
					  if (bwText != null)
                       {
                          bwText.Text = NumberFormatter.Format(gift.Value, 2);
                       }
                   }
                }
            }
        }
    }
}
