/*
 * Wraps a screen-aligned panel's node tree, resolves its named nodes into protected fields and
 * raises kingBtnClicked when the kingBtn button is clicked. The lookups are nested: Modes is found
 * from the root; info, timer, name, avatar and kingBtn are found from Modes; and the text nodes
 * are found from timer and name. kingBtn_up sends an "up" event to the button's state machine, and
 * Dispose removes the click handler.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System;

namespace Solrivex.BaseViews.Panels.KingOfSlot
{
    public class king_of_slotViewBase : Node
    {
        protected ScreenAlignmentNode _root;
        protected Node _modes;
        protected Node _info;
        protected Node _timer;
        protected BitmapTextNode _timerText;
        protected Node _name;
        protected TtfTextNode _line2;
        protected TtfTextNode _line1;
        protected BitmapTextNode _spins;
        protected BitmapTextNode _spinsCountText;
        protected Node _avatar;
        protected ButtonNode _kingBtn;

        public event Action kingBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("king_of_slotViewBase");

        public king_of_slotViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);
            InitializeComponent(root);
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

        /// <summary>
        /// The cast throws InvalidCastException unless the root is a ScreenAlignmentNode. Each
        /// later lookup needs its parent field already set, so the lookups must stay in this order.
        /// A null result throws ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode) root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
            _info = _modes.BfSearch<Node>("info");
            if (_info == null) { throw new ViewVerificationException("Can not find field _info"); }
            _timer = _modes.BfSearch<Node>("timer");
            if (_timer == null) { throw new ViewVerificationException("Can not find field _timer"); }
            _timerText = _timer.BfSearch<BitmapTextNode>("timerText");
            if (_timerText == null) { throw new ViewVerificationException("Can not find field _timerText"); }
            _name = _modes.BfSearch<Node>("name");
            if (_name == null) { throw new ViewVerificationException("Can not find field _name"); }
            _line2 = _name.BfSearch<TtfTextNode>("Line2");
            if (_line2 == null) { throw new ViewVerificationException("Can not find field _line2"); }
            _line1 = _name.BfSearch<TtfTextNode>("Line1");
            if (_line1 == null) { throw new ViewVerificationException("Can not find field _line1"); }
            _spins = _name.BfSearch<BitmapTextNode>("spins");
            if (_spins == null) { throw new ViewVerificationException("Can not find field _spins"); }
            _spinsCountText = _name.BfSearch<BitmapTextNode>("spinsCountText");
            if (_spinsCountText == null) { throw new ViewVerificationException("Can not find field _spinsCountText"); }
            _avatar = _modes.BfSearch<Node>("avatar");
            if (_avatar == null) { throw new ViewVerificationException("Can not find field _avatar"); }
            _kingBtn = _modes.BfSearch<ButtonNode>("kingBtn");
            if (_kingBtn == null) { throw new ViewVerificationException("Can not find field _kingBtn"); }

            _kingBtn.Clicked += OnkingBtnClicked;
        }

        public void kingBtn_up()
        {
            Log.Info("Sending event kingBtn up");
            // The send is handed to ContextMarshaller with Game rather than made here, so it can
            // reach the state machine after this method returns.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _kingBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
            );
        }

        protected virtual void OnkingBtnClicked()
        {
            Log.Info("kingBtnClicked");
            if (kingBtnClicked != null)
            {
                kingBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_kingBtn != null) { _kingBtn.Clicked -= OnkingBtnClicked; }

            base.Dispose(disposing);
        }

    }
}
