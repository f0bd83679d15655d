/*
 * Wraps a loaded scene subtree as a popup view with a single looked-up button, okBtn, found under
 * the Modes node. Construction adds the root as a child and throws ViewVerificationException if
 * Modes or okBtn is missing. A click on okBtn is logged and forwarded to the okBtnClicked event,
 * and helpers send show, default, play_sound and stop_sound events to the state machines, either
 * marshalled through Game or directly. Dispose removes the click handler before base cleanup.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushPopupsPlayAgainViewBase : Node
    {
        /// <summary>
        /// The logger is named after this class; Trace covers lifecycle steps and Info covers sends
        /// and clicks.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushPopupsPlayAgainViewBase", null);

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
        /// Searched starting from Modes, not from the root, so it must sit inside Modes in the
        /// scene.
        /// </summary>
        protected ButtonNode _okBtn = null;
        public ButtonNode OkBtn
        {  
            get { return _okBtn; }
        }

        public event System.Action okBtnClicked;

        /// <summary>
        /// A null root fails at root.Game in the base call; the root's bounds are copied before it
        /// is attached and searched.
        /// </summary>
        public RubyRushPopupsPlayAgainViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Modes is checked first, so a missing Modes is reported even when okBtn would also be
        /// absent. The handler is attached only after both lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");


            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Hands the send to Game.MarshalAsync; okBtn_play_sound and okBtn_stop_sound follow the
        /// same shape.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true, the default, it logs and uses Game.Marshal; with false it sends
        /// directly on the caller's thread without logging. The other _Sync helpers match this
        /// pattern.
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

        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void okBtn_play_sound_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event okBtn play_sound");
                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void okBtn_stop_sound_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event okBtn stop_sound");
                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Reads the event into a local so a concurrent unsubscribe cannot null it between the
        /// check and the call. An override that skips the base call stops okBtnClicked from firing.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
        
            var handler = okBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Removes the handler attached in InitializeComponent whatever the disposing flag says,
        /// then defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
