/*
 * Wraps a friend row's node tree. The root becomes this node's child, the sound, NameText,
 * SelectChb and UserAva nodes are resolved into protected fields, and SelectChb clicks are raised
 * as the SelectChbClicked event. sound_sound sends a "sound" event to the sound node's state
 * machine.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class FriendItemViewBase : Node
    {
        protected Node _root;
        protected Node _sound;
        protected TtfTextNode _nameText;
        protected CheckBoxNode _selectChb;
        protected Node _userAva;

        public event Action SelectChbClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FriendItemViewBase");

        public FriendItemViewBase(Node root)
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
        /// A lookup that returns null throws ViewVerificationException, so the check-box handler is
        /// attached only once all four nodes are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _sound = _root.BfSearch<Node>("sound");
            if (_sound == null) { throw new ViewVerificationException("Can not find field _sound"); }
            _nameText = _root.BfSearch<TtfTextNode>("NameText");
            if (_nameText == null) { throw new ViewVerificationException("Can not find field _nameText"); }
            _selectChb = _root.BfSearch<CheckBoxNode>("SelectChb");
            if (_selectChb == null) { throw new ViewVerificationException("Can not find field _selectChb"); }
            _userAva = _root.BfSearch<Node>("UserAva");
            if (_userAva == null) { throw new ViewVerificationException("Can not find field _userAva"); }

            _selectChb.Clicked += OnSelectChbClicked;
        }

        public void sound_sound()
        {
            Log.Info("Sending event sound sound");
            // Handed to ContextMarshaller with Game, so the event can be sent after sound_sound
            // returns.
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

        /// <summary>
        /// Detaches the check-box handler. The null check covers a _selectChb that was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_selectChb != null) { _selectChb.Clicked -= OnSelectChbClicked; }

            base.Dispose(disposing);
        }

    }
}
