/*
 * Wraps a loaded scene subtree as a popup view with a single close button. The constructor adopts
 * the root, resolves Modes and closeBtn under it, and hooks closeBtn's Clicked to raise
 * closeBtnClicked. The other public methods send sound_play or sound_stop to the close button's
 * state machine. They queue the send through ContextMarshaller.MarshalAsync, or in the _Sync
 * variants use Marshal or a direct call. Dispose removes the click hook.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasurePopupsEndPopupViewBase : Node
    {
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePopupsEndPopupViewBase");

        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;

        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode CloseBtn => _closeBtn;

        public event Action closeBtnClicked;

        /// <summary>
        /// Root must be non-null. If Modes or closeBtn cannot be found, ViewVerificationException
        /// escapes the constructor after root has already been added as a child.
        /// </summary>
        public RedBeardTreasurePopupsEndPopupViewBase(Node root)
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
        /// closeBtn is searched under Modes rather than the root, so it must stay inside the Modes
        /// subtree.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
        }
        
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
                
        /// <summary>
        /// Passing marshal false bypasses both ContextMarshaller and the log, and calls SendEvent
        /// on the current thread.
        /// </summary>
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
                
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        
        #region Component events

        /// <summary>
        /// Raises closeBtnClicked only if a handler is subscribed, so an override must call base to
        /// keep the event firing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        
        #endregion
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null check lets Dispose run even when _closeBtn was never set.
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
