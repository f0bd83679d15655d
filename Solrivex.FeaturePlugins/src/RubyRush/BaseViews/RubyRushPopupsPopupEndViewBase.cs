/*
 * Wraps a loaded scene subtree as an end popup view with one close button, found under the Modes
 * node. Construction adds the root as a child, then throws ViewVerificationException if Modes or
 * closeBtn cannot be found. Clicks on closeBtn are logged and raised as closeBtnClicked. Helpers
 * send show and default to the Modes state machine and play_sound and stop_sound to the button,
 * marshalled through Game or sent directly. Dispose removes the click handler before base cleanup.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushPopupsPopupEndViewBase : Node
    {
        /// <summary>
        /// The logger is named after this class; lifecycle steps use Trace, while sends and clicks
        /// use Info.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushPopupsPopupEndViewBase", null);

        protected Node _root = null;
        public Node SceneRoot
        {  
            get { return _root; }
        }

        protected Node _modes = null;
        public Node Modes
        {  
            get { return _modes; }
        }

        /// <summary>
        /// Looked up beneath Modes rather than the root, so the scene must keep it inside Modes.
        /// </summary>
        protected ButtonNode _closeBtn = null;
        public ButtonNode CloseBtn
        {  
            get { return _closeBtn; }
        }

        public event System.Action closeBtnClicked;

        /// <summary>
        /// Game and ContentManager come from root in the base call, so a null root fails before the
        /// body runs. The root's bounds are copied so the wrapper matches its size.
        /// </summary>
        public RubyRushPopupsPopupEndViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A missing Modes is reported before closeBtn is searched. The click handler is attached
        /// only once both nodes are found, so a failed build leaves nothing subscribed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");


            _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// Uses Game.MarshalAsync for the send; each helper without the _Sync suffix here has this
        /// form.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// By default it logs and runs the send through Game.Marshal; passing false calls the state
        /// machine directly on the caller's thread and skips the log. Each _Sync helper below
        /// behaves the same way.
        /// </summary>
        public void Modes_show_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes default");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void closeBtn_play_sound_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void closeBtn_stop_sound_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// The local copy of the event guards against an unsubscribe landing between the null check
        /// and the call. Overrides must call the base for closeBtnClicked to be raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
        
            var handler = closeBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Detaches the handler regardless of the disposing flag, skipping it when closeBtn was
        /// never found, then calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
