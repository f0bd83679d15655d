/*
 * Wraps an end-of-race popup subtree in a Node that exposes a single close button. The constructor
 * adopts the root, finds "modes" and then closeBtn beneath it, throws ViewVerificationException if
 * either lookup returns null, and hooks the button's Clicked. Callers trigger the button's sound
 * events through its StateMachine and hear about clicks through closeBtnClicked; Dispose unhooks
 * the click handler.
 */
using MetroLog;
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Events;
using Pulse.Content;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// The smallest of the popup views: it has no text nodes and no show or hide methods, so the
    /// "modes" node is resolved only in order to locate closeBtn.
    /// </summary>
    public class FantasticRacePopupsEndPopupViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRacePopupsEndPopupViewBase>();
        #region Scene Nodes
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        #endregion
        
        #region Node Events
        /// <summary>
        /// The only public event; it is raised when the close button is clicked and at least one
        /// subscriber exists.
        /// </summary>
        public event System.Action closeBtnClicked;
        #endregion
        
        /// <summary>
        /// root must be non-null; its bounds are copied, and it is added as a child before the
        /// lookup, which can throw.
        /// </summary>
        public FantasticRacePopupsEndPopupViewBase(Node root):
            base(root.Game, root.ContentManager)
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
        
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("modes");
            if(_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if(_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _closeBtn.Clicked += OncloseBtnClicked;
        }
        
        /// <summary>
        /// Queues "play_sound" on the close button through ContextMarshaller.MarshalAsync and logs
        /// the send.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        
        /// <summary>
        /// With marshal false the event is sent at once on the caller's thread with no log line;
        /// otherwise it goes through ContextMarshaller.Marshal.
        /// </summary>
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
        
        /// <summary>
        /// An override that does not call base leaves closeBtnClicked unraised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// The null guard lets Dispose unhook the handler only when closeBtn was assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
