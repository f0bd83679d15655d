/*
 * Wraps a loaded node tree for a list row. The given root becomes this node's child, five named
 * nodes inside it are resolved into protected fields, and clicks on the SelectChb check box are
 * raised as the SelectChbClicked event. sound_sound sends a "sound" event to the sound node's
 * state machine, and Dispose removes the check-box handler added during construction.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System;

namespace Solrivex.BaseViews
{
    public class ListItemViewBase : Node
    {
        protected Node _root;
        protected TtfTextNode _nameText_1;
        protected TtfTextNode _nameText_0;
        protected Node _sound;
        protected CheckBoxNode _selectChb;
        protected Node _userAva;

        public event Action SelectChbClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ListItemViewBase");

        public ListItemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Takes the root's bounds so the wrapper covers the same area as the tree it holds.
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
        /// Every lookup searches from _root by name and type. A null result throws
        /// ViewVerificationException before the click handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _nameText_1 = _root.BfSearch<TtfTextNode>("NameText_1");
            if (_nameText_1 == null) { throw new ViewVerificationException("Can not find field _nameText_1"); }
            _nameText_0 = _root.BfSearch<TtfTextNode>("NameText_0");
            if (_nameText_0 == null) { throw new ViewVerificationException("Can not find field _nameText_0"); }
            _sound = _root.BfSearch<Node>("sound");
            if (_sound == null) { throw new ViewVerificationException("Can not find field _sound"); }
            _selectChb = _root.BfSearch<CheckBoxNode>("SelectChb");
            if (_selectChb == null) { throw new ViewVerificationException("Can not find field _selectChb"); }
            _userAva = _root.BfSearch<Node>("UserAva");
            if (_userAva == null) { throw new ViewVerificationException("Can not find field _userAva"); }

            _selectChb.Clicked += OnSelectChbClicked;
        }

        public void sound_sound()
        {
            Log.Info("Sending event sound sound");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _sound.StateMachine.SendEvent(new ParamEvent<String>("sound"));
            }
            );
        }

        protected virtual void OnSelectChbClicked()
        {
            Log.Info("SelectChbClicked");
            if (SelectChbClicked != null)
            {
                SelectChbClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_selectChb != null) { _selectChb.Clicked -= OnSelectChbClicked; }

            base.Dispose(disposing);
        }

    }
}
