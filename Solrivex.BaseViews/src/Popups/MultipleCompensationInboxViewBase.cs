/*
 * Wraps a loaded scene root as a popup and uses BfSearch to put its named elements into protected
 * fields, throwing ViewVerificationException at the first one that is missing. Every lookup starts
 * at the root except XPBoosterDuration, which is searched from BoosterTime. The Close, Ok and Info
 * buttons forward Clicked through virtual handlers that log and raise public events, and Dispose
 * unsubscribes them before base disposal.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// OkBtn is the only button exposed as a property. Close and Info are reachable only through
    /// their events or, in subclasses, through the fields.
    /// </summary>
    public class MultipleCompensationInboxViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("MultipleCompensationInboxViewBase");

        /// <summary> Root element </summary>
        protected Node _root;
        /// <summary> CloseBtn element </summary>
        protected ButtonNode _closeBtn;
        /// <summary> OkBtn element </summary>
        protected ButtonNode _okBtn;
        /// <summary> InfoBtn element </summary>
        protected ButtonNode _infoBtn;
        /// <summary> BWText element </summary>
        protected BitmapTextNode _bWText;
        /// <summary> FSText element </summary>
        protected BitmapTextNode _fSText;
        /// <summary> XPText element </summary>
        protected BitmapTextNode _xPText;
        /// <summary> CBText element </summary>
        protected BitmapTextNode _cBText;
        /// <summary> SlotName element </summary>
        protected BitmapTextNode _slotName;
        /// <summary> CoinsText element </summary>
        protected BitmapTextNode _coinsText;
        /// <summary> BoosterTime element </summary>
        protected Node _boosterTime;
        /// <summary> XPBoosterDuration element </summary>
        protected BitmapTextNode _xPBoosterDuration;

        /// <summary>
        /// These return fields filled in the constructor, and they are non-null on any constructed
        /// instance because a failed lookup throws.
        /// </summary>
        public ButtonNode OkBtn { get { return _okBtn; } }
        public BitmapTextNode BWText { get { return _bWText; } }
        public BitmapTextNode FSText { get { return _fSText; } }
        public BitmapTextNode XPText { get { return _xPText; } }
        public BitmapTextNode CBText { get { return _cBText; } }
        public BitmapTextNode SlotName { get { return _slotName; } }
        public BitmapTextNode CoinsText { get { return _coinsText; } }
        public Node BoosterTime { get { return _boosterTime; } }
        public BitmapTextNode XPBoosterDuration { get { return _xPBoosterDuration; } }

        #region Events

        /// <summary> Clicked event </summary>
        public event Action CloseBtnClicked;
        /// <summary> Clicked event </summary>
        public event Action OkBtnClicked;
        /// <summary> Clicked event </summary>
        public event Action InfoBtnClicked;
        #endregion //Events

        /// <summary>
        /// root must be non-null, since the base call reads its Game and ContentManager. The view
        /// then copies root's bounds, adds root as a child and resolves its elements.
        /// </summary>
        public MultipleCompensationInboxViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);

            InitializeComponent (root);
        }
        
        protected override void OnInitialize ()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize ();
        }


        protected override void OnDeinitialize ()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize ();
        }

        /// <summary>
        /// Every lookup except the last starts at _root. Each result is checked right away, so the
        /// first missing name ends the method before any Clicked handler is attached.
        /// </summary>
        private void InitializeComponent (Node root)
        {
            _root = root;

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");

            _bWText = _root.BfSearch<BitmapTextNode>("BWText");
            if (_bWText == null)
                throw new ViewVerificationException("Can not find field _bWText");

            _fSText = _root.BfSearch<BitmapTextNode>("FSText");
            if (_fSText == null)
                throw new ViewVerificationException("Can not find field _fSText");

            _xPText = _root.BfSearch<BitmapTextNode>("XPText");
            if (_xPText == null)
                throw new ViewVerificationException("Can not find field _xPText");

            _cBText = _root.BfSearch<BitmapTextNode>("CBText");
            if (_cBText == null)
                throw new ViewVerificationException("Can not find field _cBText");

            _slotName = _root.BfSearch<BitmapTextNode>("SlotName");
            if (_slotName == null)
                throw new ViewVerificationException("Can not find field _slotName");

            _coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null)
                throw new ViewVerificationException("Can not find field _coinsText");

            // _boosterTime must be resolved before the next line, which starts its search there.
            _boosterTime = _root.BfSearch<Node>("BoosterTime");
            if (_boosterTime == null)
                throw new ViewVerificationException("Can not find field _boosterTime");

            // This search starts at _boosterTime, not at _root.
            _xPBoosterDuration = _boosterTime.BfSearch<BitmapTextNode>("XPBoosterDuration");
            if (_xPBoosterDuration == null)
                throw new ViewVerificationException("Can not find field _xPBoosterDuration");

            // Handlers are attached only after all eleven lookups pass, and Dispose detaches the
            // same three.
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// An override that does not call base suppresses CloseBtnClicked. The null check skips
        /// raising when there are no subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked ()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }

        /// <summary>
        /// OkBtn's own Clicked event is also reachable through the OkBtn property, so outside code
        /// can subscribe there too. This handler runs either way.
        /// </summary>
        protected virtual void OnOkBtnClicked ()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
                OkBtnClicked();
        }

        protected virtual void OnInfoBtnClicked ()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
                InfoBtnClicked();
        }

        /// <summary>
        /// The null guards cover button fields that were never assigned. base.Dispose runs after
        /// the three handlers are removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;

            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;

            if (_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;
                        
            base.Dispose(disposing);
        }
    }
}
