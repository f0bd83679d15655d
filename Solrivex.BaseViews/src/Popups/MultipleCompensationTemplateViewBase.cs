/*
 * Wraps a loaded scene root as a popup view and uses BfSearch to put nine named elements into
 * protected fields, throwing ViewVerificationException at the first one that is missing. Every
 * lookup starts at the root except XPBoosterDuration, which is searched from
 * XPBoosterDurationStates. The Ok and Close buttons forward Clicked through virtual handlers that
 * log and raise public events, and Dispose detaches them before base disposal.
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
    /// Every resolved element except _root and _closeBtn has a public property. CloseBtn is
    /// reachable only through its event or, in subclasses, through the field.
    /// </summary>
    public class MultipleCompensationTemplateViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("MultipleCompensationTemplateViewBase");

        /// <summary> Root element </summary>
        protected Node _root;
        /// <summary> CompensationText element </summary>
        protected BitmapTextNode _compensationText;
        /// <summary> ContestBoostersCount element </summary>
        protected BitmapTextNode _contestBoostersCount;
        /// <summary> FreeSpinsCount element </summary>
        protected BitmapTextNode _freeSpinsCount;
        /// <summary> XPBoostersCount element </summary>
        protected BitmapTextNode _xPBoostersCount;
        /// <summary> XPBoosterDurationStates element </summary>
        protected Node _xPBoosterDurationStates;
        /// <summary> XPBoosterDuration element </summary>
        protected BitmapTextNode _xPBoosterDuration;
        /// <summary> BonusWheelCount element </summary>
        protected BitmapTextNode _bonusWheelCount;
        /// <summary> OkBtn element </summary>
        protected ButtonNode _okBtn;
        /// <summary> CloseBtn element </summary>
        protected ButtonNode _closeBtn;

        /// <summary>
        /// These return fields set in the constructor, and they are non-null on any constructed
        /// instance because a failed lookup throws there.
        /// </summary>
        public BitmapTextNode CompensationText { get { return _compensationText; } }
        public BitmapTextNode ContestBoostersCount { get { return _contestBoostersCount; } }
        public BitmapTextNode FreeSpinsCount { get { return _freeSpinsCount; } }
        public BitmapTextNode XPBoostersCount { get { return _xPBoostersCount; } }
        public Node XPBoosterDurationStates { get { return _xPBoosterDurationStates; } }
        public BitmapTextNode XPBoosterDuration { get { return _xPBoosterDuration; } }
        public BitmapTextNode BonusWheelCount { get { return _bonusWheelCount; } }
        public ButtonNode OkBtn { get { return _okBtn; } }

        #region Events

        /// <summary> Clicked event </summary>
        public event Action OkBtnClicked;
        /// <summary> Clicked event </summary>
        public event Action CloseBtnClicked;
        #endregion //Events

        /// <summary>
        /// root must be non-null, because the base call reads its Game and ContentManager. The view
        /// then copies root's bounds, adds root as a child and resolves its elements.
        /// </summary>
        public MultipleCompensationTemplateViewBase (Node root) : base (root.Game, root.ContentManager)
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
        /// Each result is null-checked immediately, so the first missing name stops the method and
        /// no Clicked handler gets attached.
        /// </summary>
        private void InitializeComponent (Node root)
        {
            _root = root;

            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
                throw new ViewVerificationException("Can not find field _compensationText");

            _contestBoostersCount = _root.BfSearch<BitmapTextNode>("ContestBoostersCount");
            if (_contestBoostersCount == null)
                throw new ViewVerificationException("Can not find field _contestBoostersCount");

            _freeSpinsCount = _root.BfSearch<BitmapTextNode>("FreeSpinsCount");
            if (_freeSpinsCount == null)
                throw new ViewVerificationException("Can not find field _freeSpinsCount");

            _xPBoostersCount = _root.BfSearch<BitmapTextNode>("XPBoostersCount");
            if (_xPBoostersCount == null)
                throw new ViewVerificationException("Can not find field _xPBoostersCount");

            // This must be resolved before the next lookup, which starts its search here.
            _xPBoosterDurationStates = _root.BfSearch<Node>("XPBoosterDurationStates");
            if (_xPBoosterDurationStates == null)
                throw new ViewVerificationException("Can not find field _xPBoosterDurationStates");

            // This search starts at _xPBoosterDurationStates, not at _root.
            _xPBoosterDuration = _xPBoosterDurationStates.BfSearch<BitmapTextNode>("XPBoosterDuration");
            if (_xPBoosterDuration == null)
                throw new ViewVerificationException("Can not find field _xPBoosterDuration");

            _bonusWheelCount = _root.BfSearch<BitmapTextNode>("BonusWheelCount");
            if (_bonusWheelCount == null)
                throw new ViewVerificationException("Can not find field _bonusWheelCount");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            // Handlers are attached only after all nine lookups succeed, and Dispose removes these
            // two.
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// A subclass override that does not call base stops OkBtnClicked from being raised. The
        /// null check skips raising when no one has subscribed.
        /// </summary>
        protected virtual void OnOkBtnClicked ()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
                OkBtnClicked();
        }

        /// <summary>
        /// Works the same way as the Ok handler, raising CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked ()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }

        /// <summary>
        /// Each button is null-checked before it is unsubscribed, and base.Dispose runs only after
        /// both handlers are removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;

            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
                        
            base.Dispose(disposing);
        }
    }
}
