/*
 * Wraps a loaded scene node tree as the epic jackpot popup. The constructor adopts the root as a
 * child, and InitializeComponent looks up the named nodes under it, throwing
 * ViewVerificationException at the first one it cannot find. Clicks are relayed through virtual
 * On… handlers, PopupStates_show and shareCheckbox_hide send events to state machines through
 * ContextMarshaller, and Dispose removes the click handlers that InitializeComponent attached.
 */
#region

using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

#endregion

namespace Solrivex.BaseViews
{
    public class EpicJackpotPopupViewBase : Node
    {
        #region Private/Internal/Protected fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<EpicJackpotPopupViewBase>();


        protected Node _root;
        protected Node _popupStates;
        protected CheckBoxNode _shareCheckbox;
        protected Node _sound;
        protected ButtonNode _collectBtn;
        protected BitmapTextNode _winText;
        protected Node _popupWinStates;
        protected BitmapTextNode _wheelBonusText_1;
        protected BitmapTextNode _wheelBonusText_2;
        protected BitmapTextNode _returnBonusText;
        protected BitmapTextNode _friendsBonusText;
        protected BitmapTextNode _tierBonusText;
        protected BitmapTextNode _wheelBonusText_3;

        #endregion

        #region Constructors

        /// <summary>
        /// Takes Game and ContentManager from root and copies its BoundingRect, so the wrapper has
        /// the same size as the tree it holds. A missing node makes construction throw.
        /// </summary>
        public EpicJackpotPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #endregion

        /// <summary>
        /// Lookups are scoped. PopupStates is searched under root. The button, the checkbox,
        /// WinText and PopupWinStates are searched under PopupStates, sound under the checkbox, and
        /// the bonus texts under PopupWinStates. Handlers are attached only after every lookup
        /// succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _popupStates = _root.BfSearch<Node>("PopupStates");
            if (_popupStates == null)
            {
                throw new ViewVerificationException("Can not find field _popupStates");
            }


            _shareCheckbox = _popupStates.BfSearch<CheckBoxNode>("shareCheckbox");
            if (_shareCheckbox == null)
            {
                throw new ViewVerificationException("Can not find field _shareCheckbox");
            }


            _sound = _shareCheckbox.BfSearch<Node>("sound");
            if (_sound == null)
            {
                throw new ViewVerificationException("Can not find field _sound");
            }


            _collectBtn = _popupStates.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
            {
                throw new ViewVerificationException("Can not find field _collectBtn");
            }


            _winText = _popupStates.BfSearch<BitmapTextNode>("WinText");
            if (_winText == null)
            {
                throw new ViewVerificationException("Can not find field _winText");
            }


            _popupWinStates = _popupStates.BfSearch<Node>("PopupWinStates");
            if (_popupWinStates == null)
            {
                throw new ViewVerificationException("Can not find field _popupWinStates");
            }


            _wheelBonusText_1 = _popupWinStates.BfSearch<BitmapTextNode>("WheelBonusText_1");
            if (_wheelBonusText_1 == null)
            {
                throw new ViewVerificationException("Can not find field _wheelBonusText_1");
            }


            _wheelBonusText_2 = _popupWinStates.BfSearch<BitmapTextNode>("WheelBonusText_2");
            if (_wheelBonusText_2 == null)
            {
                throw new ViewVerificationException("Can not find field _wheelBonusText_2");
            }


            _returnBonusText = _popupWinStates.BfSearch<BitmapTextNode>("ReturnBonusText");
            if (_returnBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _returnBonusText");
            }


            _friendsBonusText = _popupWinStates.BfSearch<BitmapTextNode>("FriendsBonusText");
            if (_friendsBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _friendsBonusText");
            }


            _tierBonusText = _popupWinStates.BfSearch<BitmapTextNode>("TierBonusText");
            if (_tierBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _tierBonusText");
            }


            _wheelBonusText_3 = _popupWinStates.BfSearch<BitmapTextNode>("WheelBonusText_3");
            if (_wheelBonusText_3 == null)
            {
                throw new ViewVerificationException("Can not find field _wheelBonusText_3");
            }


            this._shareCheckbox.Clicked += OnshareCheckboxClicked;

            this._collectBtn.Clicked += OnCollectBtnClicked;
        }

        public void PopupStates_show()
        {
            Log.Info("Sending event PopupStates show");
            // SendEvent runs inside the lambda handed to ContextMarshaller.MarshalAsync with Game,
            // not directly in this method.
            ContextMarshaller.MarshalAsync(Game, () => { this._popupStates.StateMachine.SendEvent((new ParamEvent<string>("show"))); });
        }

        public void shareCheckbox_hide()
        {
            Log.Info("Sending event shareCheckbox hide");
            ContextMarshaller.MarshalAsync(Game, () => { _shareCheckbox.StateMachine.SendEvent((new ParamEvent<string>("hide"))); });
        }

        private Action shareCheckboxClicked;

        /// <summary>
        /// Wired to the checkbox's Clicked event, it invokes the private shareCheckboxClicked
        /// delegate only when one is assigned.
        /// </summary>
        protected virtual void OnshareCheckboxClicked()
        {
            Log.Info("shareCheckboxClicked");
            if (shareCheckboxClicked != null)
            {
                shareCheckboxClicked();
            }
        }

        public event Action CollectBtnClicked;

        /// <summary>
        /// An override that skips the base call stops CollectBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
            if (CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // These fields stay null if lookup stopped before reaching them, so each removal is
            // guarded.
            if (_shareCheckbox != null)
            {
                this._shareCheckbox.Clicked -= OnshareCheckboxClicked;
            }
            if (_collectBtn != null)
            {
                this._collectBtn.Clicked -= OnCollectBtnClicked;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only these five nodes are public. The wheel bonus texts, sound and the controls are
        /// reachable only from subclasses.
        /// </summary>
        public BitmapTextNode WinText { get { return _winText; } }
        public Node PopupWinStates { get { return _popupWinStates; } }
        public BitmapTextNode ReturnBonusText { get { return _returnBonusText; } }
        public BitmapTextNode FriendsBonusText { get { return _friendsBonusText; } }
        public BitmapTextNode TierBonusText { get { return _tierBonusText; } }
    }
}
