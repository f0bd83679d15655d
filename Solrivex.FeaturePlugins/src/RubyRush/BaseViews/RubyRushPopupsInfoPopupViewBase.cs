/*
 * Wraps a loaded scene subtree as a popup view with next, back and close buttons plus a page node,
 * all found under the Modes node while the view is built. The constructor adds the given root as a
 * child, looks up every required node and throws ViewVerificationException if any is absent, so a
 * built instance holds no null references to them. Button clicks pass through protected virtual
 * handlers to public events. Helper methods send named string events to the state machines of
 * Modes and the buttons, either through Game marshalling or directly. Dispose detaches the click
 * handlers before the base cleanup.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    /// <summary>
    /// Found nodes are exposed through read-only properties, and the protected fields let derived
    /// views reach the same nodes.
    /// </summary>
    public class RubyRushPopupsInfoPopupViewBase : Node
    {
        /// <summary>
        /// The logger is named after this class; lifecycle steps log at Trace, while event sends
        /// and clicks log at Info.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushPopupsInfoPopupViewBase", null);

        /// <summary>
        /// Holds the root passed to the constructor, which is also added as a child of this node,
        /// so SceneRoot sits one level below this view.
        /// </summary>
        protected Node _root = null;
        public Node SceneRoot
        {  
            get { return _root; }
        }

        /// <summary>
        /// Every button and the page are searched starting from Modes rather than from the root, so
        /// a scene that places them outside Modes makes construction throw.
        /// </summary>
        protected Node _modes = null;
        public Node Modes
        {  
            get { return _modes; }
        }

        protected ButtonNode _next = null;
        public ButtonNode Next
        {  
            get { return _next; }
        }

        protected ButtonNode _back = null;
        public ButtonNode Back
        {  
            get { return _back; }
        }

        protected ButtonNode _closeBtn = null;
        public ButtonNode CloseBtn
        {  
            get { return _closeBtn; }
        }

        protected Node _page = null;
        public Node Page
        {  
            get { return _page; }
        }

        /// <summary>
        /// Raised with no arguments from OnnextClicked; with no subscribers a click is only logged.
        /// </summary>
        public event System.Action nextClicked;

        public event System.Action backClicked;

        public event System.Action closeBtnClicked;

        /// <summary>
        /// Reads Game and ContentManager from root for the base call, so a null root fails there
        /// before any other step. BoundingRect is copied so the wrapper takes the root's bounds.
        /// </summary>
        public RubyRushPopupsInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {   
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after root is attached; a missing node makes the exception leave the
            // constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides only log and defer to the base class.
        /// </summary>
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
        /// Lookups run in a fixed order and stop at the first missing node, so the exception names
        /// only that field. Click handlers are attached only after every lookup succeeds, so a
        /// failed build leaves no subscriptions on the buttons.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _next");

            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _back");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");

            _page = _modes.BfSearch<Node>("page");
            if (_page == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _page");


            _next.Clicked += OnnextClicked;
            _back.Clicked += OnbackClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// Passes the send to Game.MarshalAsync instead of calling the state machine directly;
        /// every helper without the _Sync suffix follows this shape with its own node and event
        /// name.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true, the default, it logs and runs the send through Game.Marshal; with
        /// false it calls the state machine directly on the caller's thread and writes no log.
        /// Every _Sync helper follows this pattern.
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

        /// <summary>
        /// The next and back buttons each have helpers for dis, up, play_sound and stop_sound;
        /// closeBtn has only play_sound and stop_sound.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void next_dis_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event next dis");
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void next_up()
        {
            Log.Info("Sending event next up");
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void next_up_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event next up");
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void next_play_sound()
        {
            Log.Info("Sending event next play_sound");
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void next_play_sound_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event next play_sound");
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void next_stop_sound()
        {
            Log.Info("Sending event next stop_sound");
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void next_stop_sound_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event next stop_sound");
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        public void back_up()
        {
            Log.Info("Sending event back up");
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void back_up_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event back up");
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void back_dis()
        {
            Log.Info("Sending event back dis");
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void back_dis_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event back dis");
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void back_play_sound()
        {
            Log.Info("Sending event back play_sound");
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void back_play_sound_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event back play_sound");
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void back_stop_sound()
        {
            Log.Info("Sending event back stop_sound");
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void back_stop_sound_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event back stop_sound");
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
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
        /// Copies the event to a local before the null check so that an unsubscribe between the
        /// check and the call cannot leave a null delegate. An override that skips the base call
        /// keeps nextClicked from firing.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
        
            var handler = nextClicked;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Same pattern as OnnextClicked, raising backClicked.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
        
            var handler = backClicked;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Same pattern as OnnextClicked, raising closeBtnClicked.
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
        /// Detaches the three handlers added in InitializeComponent, skipping any field that is
        /// null, then defers to the base. The disposing flag is not read here, so detaching happens
        /// on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_next != null) _next.Clicked -= OnnextClicked;

            if (_back != null) _back.Clicked -= OnbackClicked;

            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
