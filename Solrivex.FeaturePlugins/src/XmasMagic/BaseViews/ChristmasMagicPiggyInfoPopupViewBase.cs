/*
 * Wraps a loaded popup scene tree in a node that adopts the given root as its child, copies its
 * bounds and looks up named child nodes, throwing ViewVerificationException as soon as one is
 * missing. Clicks on the five button nodes it finds are forwarded through protected virtual
 * handlers to public parameterless events. Public methods send named string events to the state
 * machines of the Modes node and the back, next and close buttons, either through the game's
 * ContextMarshaller or, for the _Sync forms with marshal false, directly. Dispose detaches the
 * click handlers before base disposal.
 */
#pragma warning disable 649

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    using System;
    using MetroLog;

    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;

    using Solrivex.Common.View;

    using Facebook.Common;
    /// <summary>
    /// Page, BtnDot1 and BtnDot2 are exposed, and the two dots raise click events, but no method
    /// here sends state events to them. Modes only gets show and default, and closeBtn only gets
    /// the sound events.
    /// </summary>
    public class ChristmasMagicPiggyInfoPopupViewBase : Pulse.Scene.Node
    {
        #region Fields

        /// <summary>
        /// Lookups are nested: _modes is searched under _root. _back, _next, _closeBtn and _page
        /// are searched under _modes. The two dot buttons are searched under _page. A node with a
        /// matching name outside its parent's subtree is never picked.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _back;
        protected Pulse.Scene.ButtonNode _next;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.Node _page;
        protected Pulse.Scene.ButtonNode _btnDot2;
        protected Pulse.Scene.ButtonNode _btnDot1;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the node passed to the constructor, which is also this node's child.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }

        public Pulse.Scene.ButtonNode Back
        {
            get { return _back; }
        }

        public Pulse.Scene.ButtonNode Next
        {
            get { return _next; }
        }

        public Pulse.Scene.ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public Pulse.Scene.Node Page
        {
            get { return _page; }
        }

        public Pulse.Scene.ButtonNode BtnDot2
        {
            get { return _btnDot2; }
        }

        public Pulse.Scene.ButtonNode BtnDot1
        {
            get { return _btnDot1; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised only from the matching On...Clicked handlers. The null-conditional invoke means a
        /// click with no subscribers just logs.
        /// </summary>
        public event System.Action backClicked;
        public event System.Action nextClicked;
        public event System.Action closeBtnClicked;
        public event System.Action btnDot2Clicked;
        public event System.Action btnDot1Clicked;

        #endregion

        /// <summary>Initializes a new instance of the <see cref="ChristmasMagicPiggyInfoPopupViewBase"/> class.</summary>
		public ChristmasMagicPiggyInfoPopupViewBase(Pulse.Scene.Node root)
        :
base(root.Game, root.ContentManager)

        {
            // The base initializer reads root.Game and root.ContentManager, so a null root throws
            // NullReferenceException before this line runs.
            Log.Trace("Constructor");

            // The wrapper takes the root's bounds so it occupies the same rectangle as the content
            // it hosts.
            BoundingRect = root.BoundingRect;
            this.AddChild(root);

            // Runs after AddChild, so if a lookup fails the root is already this node's child when
            // the exception leaves the constructor.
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
        /// All lookups finish before any Clicked subscription, so a missing node throws before any
        /// handler is attached. The checks run in declaration order, and the first missing name
        /// decides the message.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;


            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _back = _modes.BfSearch<Pulse.Scene.ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<Pulse.Scene.ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _page = _modes.BfSearch<Pulse.Scene.Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");
            _btnDot2 = _page.BfSearch<Pulse.Scene.ButtonNode>("btnDot2");
            if (_btnDot2 == null) throw new ViewVerificationException("Can not find field _btnDot2");
            _btnDot1 = _page.BfSearch<Pulse.Scene.ButtonNode>("btnDot1");
            if (_btnDot1 == null) throw new ViewVerificationException("Can not find field _btnDot1");

             _back.Clicked += OnbackClicked;
             _next.Clicked += OnnextClicked;
             _closeBtn.Clicked += OncloseBtnClicked;
             _btnDot2.Clicked += OnbtnDot2Clicked;
             _btnDot1.Clicked += OnbtnDot1Clicked;
        }

        #region Public methods

        /// <summary>
        /// Logs, then hands the send to MarshalAsync for Game. The lambda captures this, so _modes
        /// is read when the lambda runs, not when it is queued.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _modes.StateMachine.SendEvent(new ParamEvent<string>("show")) );
        }

        /// <summary>
        /// With marshal true, logs and goes through Marshal instead of MarshalAsync. With marshal
        /// false, skips both the log and the marshaller and calls SendEvent at once on the calling
        /// thread.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// The event name is passed as a plain string inside ParamEvent&lt;string&gt;, so it must
        /// match a transition name in the Modes state machine exactly.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _modes.StateMachine.SendEvent(new ParamEvent<string>("default")) );
        }

        /// <summary>
        /// Same three paths as Modes_show_Sync, differing only in the event string.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }


        /// <summary>
        /// The back button gets four events: up, dis, play_sound and stop_sound. Each has an async
        /// form and a _Sync form built the same way as the Modes pair.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _back.StateMachine.SendEvent(new ParamEvent<string>("up")) );
        }

        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The name dis is sent exactly as written. Renaming it here without changing the scene's
        /// state machine leaves the event unmatched.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _back.StateMachine.SendEvent(new ParamEvent<string>("dis")) );
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// The sound events go to the button's own state machine, the same channel as up and dis.
        /// </summary>
        public void back_play_sound()
        {
            Log.Info("Sending event back play_sound");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")) );
        }

        public void back_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void back_stop_sound()
        {
            Log.Info("Sending event back stop_sound");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")) );
        }

        public void back_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }


        /// <summary>
        /// next has the same four events as back, in a different order, each addressed to _next's
        /// state machine.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _next.StateMachine.SendEvent(new ParamEvent<string>("dis")) );
        }

        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void next_up()
        {
            Log.Info("Sending event next up");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _next.StateMachine.SendEvent(new ParamEvent<string>("up")) );
        }

        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void next_play_sound()
        {
            Log.Info("Sending event next play_sound");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")) );
        }

        /// <summary>
        /// Only the marshal false branch skips logging, so direct sends leave no Info entry.
        /// </summary>
        public void next_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void next_stop_sound()
        {
            Log.Info("Sending event next stop_sound");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")) );
        }

        public void next_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }


        /// <summary>
        /// closeBtn has only the two sound events: no up or dis method exists for it.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")) );
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");

            Pulse.ContextMarshaller.MarshalAsync( Game, () =>  _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")) );
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }


        #endregion

        /// <summary>
        /// These handlers are protected virtual, so a subclass can react to a click. An override
        /// that does not call the base method stops the public event from being raised.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            backClicked?.Invoke();
        }

        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            nextClicked?.Invoke();
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }

        /// <summary>
        /// btnDot2 and btnDot1 are found under _page and only raise click events. No state events
        /// are sent to them.
        /// </summary>
        protected virtual void OnbtnDot2Clicked()
        {
            Log.Info("btnDot2Clicked");
            btnDot2Clicked?.Invoke();
        }

        protected virtual void OnbtnDot1Clicked()
        {
            Log.Info("btnDot1Clicked");
            btnDot1Clicked?.Invoke();
        }

        #region IDisposable Support

        /// <summary>
        /// The null checks let this run even if some fields were never assigned. In C#, removing a
        /// handler that was never added does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_back != null)   _back.Clicked -= OnbackClicked;
            if(_next != null)   _next.Clicked -= OnnextClicked;
            if(_closeBtn != null)   _closeBtn.Clicked -= OncloseBtnClicked;
            if(_btnDot2 != null)   _btnDot2.Clicked -= OnbtnDot2Clicked;
            if(_btnDot1 != null)   _btnDot1.Clicked -= OnbtnDot1Clicked;

            // Handlers are detached before base disposal so that a click arriving during teardown
            // does not reach this object's events.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// One static logger, named with a fixed string, is shared by all instances and any
        /// subclass, so subclass messages appear under this class's name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( "ChristmasMagicPiggyInfoPopupViewBase", null );
    }
}

#pragma warning restore 649
