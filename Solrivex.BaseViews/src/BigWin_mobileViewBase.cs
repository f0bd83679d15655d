/*
 * Wraps an already built scene node tree as a view that a game can drive by name. The constructor
 * attaches the given root under this node, copies its bounding rect, and looks up six named
 * descendants into fields, throwing ViewVerificationException at the first one that is missing.
 * Public methods send fixed string events to the state machines of the popup, checkbox and text
 * nodes, either through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or
 * directly on the caller's thread. Clicks on the checkbox and close button are forwarded to public
 * C# events through overridable handlers, and Dispose detaches those handlers again.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    public class BigWin_mobileViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger is shared by every instance, so its trace and info lines carry the
        /// class name rather than any per-instance identity.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("BigWin_mobileViewBase", null);

        /// <summary>
        /// The six node fields below are assigned once, in InitializeComponent during construction.
        /// Because the constructor throws when any lookup returns null, every field is non-null on
        /// any instance a caller can hold.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _popup;
        protected Pulse.Scene.Node _listener;
        protected Pulse.Scene.CheckBoxNode _shareChb;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.Node _text;
        protected Pulse.Scene.BitmapTextNode _result;

        /// <summary>
        /// Root of our BA scene
        ///</summary >
        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// These read-only accessors hand out the cached nodes. Callers can change the nodes
        /// themselves, but they cannot replace which node a field refers to.
        /// </summary>
        public Pulse.Scene.Node Popup { get { return _popup; } }

        public Pulse.Scene.Node Listener { get { return _listener; } }

        public Pulse.Scene.CheckBoxNode ShareChb { get { return _shareChb; } }

        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }

        public Pulse.Scene.Node Text { get { return _text; } }

        public Pulse.Scene.BitmapTextNode Result { get { return _result; } }



        /// <summary>
        /// Event fired when CheckBoxNode ShareChb is Clicked
        /// </summary>
        public event Action ShareChbClicked;

        /// <summary>
        /// Event fired when ButtonNode closeBtn is Clicked
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">BA root node</param>
        public BigWin_mobileViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // The base node is created from the root's own Game and ContentManager, so this
            // wrapper and the tree it wraps use the same game and content instances.
            Log.Trace("Constructor");


            // Copy bounding rect from root node
            this.BoundingRect = root.BoundingRect;
            // The bounding rect is copied first and the root is then added as a child, so this
            // wrapper reports the same bounds as the tree it holds. The root itself is not
            // replaced or cloned.
            this.AddChild(root);

            // Lookup runs last, after the root is already attached. If any name is missing, the
            // exception leaves the constructor and no instance is returned to the caller.
            InitializeComponent(root);
        }

        /// <summary>
        /// Apart from a trace line, both lifecycle overrides only delegate to the base, so they add
        /// no behaviour a subclass must preserve beyond calling base.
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
        /// The order of the searches matters. Listener, ShareChb, closeBtn and text are searched
        /// under _popup, and result is searched under _text, so each parent must be found before
        /// its children. The click handlers are only subscribed after all six lookups succeed. If a
        /// lookup throws, no handler is ever attached.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
_root = root;
_popup = _root.BfSearch<Pulse.Scene.Node>("popup");
            if (_popup == null) throw new ViewVerificationException("Can not find field _popup");
_listener = _popup.BfSearch<Pulse.Scene.Node>("listener");
            if (_listener == null) throw new ViewVerificationException("Can not find field _listener");
_shareChb = _popup.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
_closeBtn = _popup.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
_text = _popup.BfSearch<Pulse.Scene.Node>("text");
            if (_text == null) throw new ViewVerificationException("Can not find field _text");
_result = _text.BfSearch<Pulse.Scene.BitmapTextNode>("result");
            if (_result == null) throw new ViewVerificationException("Can not find field _result");


            _shareChb.Clicked += OnShareChbClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
}
        
        /// <summary>
        /// This queues the win_show event through MarshalAsync and returns without waiting for the
        /// state machine. The lambda reads the _popup field when it runs, not when it is queued.
        /// </summary>
        public void popup_win_show()
        {
            Log.Info("Sending event popup win_show");
            // The event object is created inside the lambda, so each call builds a fresh
            // ParamEvent carrying the string "win_show".
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("win_show")); });
        }
        
        /// <summary>
        /// With the default marshal=true, the send goes through ContextMarshaller.Marshal with the
        /// Game. With marshal=false, the marshaller is skipped entirely and the state machine is
        /// invoked on whatever thread made the call.
        /// </summary>
        public void popup_win_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup win_show");
                // The info line is written only on the marshalled branch. The direct branch below
                // sends the same event without any log output.
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("win_show"));  });
            }
            else
            {
                // This direct path is for callers already running where the popup's state machine
                // may be driven. Here SendEvent's effects happen before this method returns.
                _popup.StateMachine.SendEvent(new ParamEvent<string>("win_show"));
            }

        }

        
        /// <summary>
        /// This is the same async/sync pattern as win_show, sending bigwin_show to the popup. Every
        /// popup_* pair that follows differs only in the event string.
        /// </summary>
        public void popup_bigwin_show()
        {
            Log.Info("Sending event popup bigwin_show");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_show")); });
        }
        
        public void popup_bigwin_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup bigwin_show");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_show"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_show"));
            }

        }

        
        /// <summary>
        /// This sends megawin_show to the popup's state machine. What the popup does with it
        /// depends on the states defined in the scene, not on this code.
        /// </summary>
        public void popup_megawin_show()
        {
            Log.Info("Sending event popup megawin_show");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_show")); });
        }
        
        public void popup_megawin_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup megawin_show");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_show"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_show"));
            }

        }

        
        /// <summary>
        /// This sends epicwin_show to the popup state machine, using the same marshalling choices
        /// as the other popup methods.
        /// </summary>
        public void popup_epicwin_show()
        {
            Log.Info("Sending event popup epicwin_show");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_show")); });
        }
        
        public void popup_epicwin_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup epicwin_show");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_show"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_show"));
            }

        }

        
        /// <summary>
        /// This sends the megawin_counter event to the popup. The counter methods touch only the
        /// state machine and never write a value into the _result text node.
        /// </summary>
        public void popup_megawin_counter()
        {
            Log.Info("Sending event popup megawin_counter");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_counter")); });
        }
        
        public void popup_megawin_counter_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup megawin_counter");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_counter"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_counter"));
            }

        }

        
        /// <summary>
        /// This sends the "empty" event to the popup's state machine, with the same async and sync
        /// variants as the other popup events.
        /// </summary>
        public void popup_empty()
        {
            Log.Info("Sending event popup empty");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }
        
        public void popup_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup empty");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("empty"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        
        /// <summary>
        /// This sends the epicwin_hide event. Each show event has its own hide event, so callers
        /// must pick the hide that matches the show they sent.
        /// </summary>
        public void popup_epicwin_hide()
        {
            Log.Info("Sending event popup epicwin_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_hide")); });
        }
        
        public void popup_epicwin_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup epicwin_hide");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_hide"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_hide"));
            }

        }

        
        /// <summary>
        /// This is the hide counterpart for megawin, sent to the same _popup state machine.
        /// </summary>
        public void popup_megawin_hide()
        {
            Log.Info("Sending event popup megawin_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_hide")); });
        }
        
        public void popup_megawin_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup megawin_hide");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_hide"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_hide"));
            }

        }

        
        /// <summary>
        /// This sends the win_counter event to the popup. Like every async variant here, it returns
        /// before the event is processed.
        /// </summary>
        public void popup_win_counter()
        {
            Log.Info("Sending event popup win_counter");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("win_counter")); });
        }
        
        public void popup_win_counter_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup win_counter");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("win_counter"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("win_counter"));
            }

        }

        
        /// <summary>
        /// This sends bigwin_counter to the popup, with the same marshalling as the other counter
        /// methods.
        /// </summary>
        public void popup_bigwin_counter()
        {
            Log.Info("Sending event popup bigwin_counter");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_counter")); });
        }
        
        public void popup_bigwin_counter_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup bigwin_counter");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_counter"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_counter"));
            }

        }

        
        /// <summary>
        /// This sends epicwin_counter to the popup state machine.
        /// </summary>
        public void popup_epicwin_counter()
        {
            Log.Info("Sending event popup epicwin_counter");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_counter")); });
        }
        
        public void popup_epicwin_counter_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup epicwin_counter");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_counter"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_counter"));
            }

        }

        
        /// <summary>
        /// This is the hide event for the plain win popup. It is sent to _popup, not to the text or
        /// checkbox nodes.
        /// </summary>
        public void popup_win_hide()
        {
            Log.Info("Sending event popup win_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("win_hide")); });
        }
        
        public void popup_win_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup win_hide");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("win_hide"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("win_hide"));
            }

        }

        
        /// <summary>
        /// This sends bigwin_hide to the popup, either queued through MarshalAsync or through the
        /// sync variant below.
        /// </summary>
        public void popup_bigwin_hide()
        {
            Log.Info("Sending event popup bigwin_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_hide")); });
        }
        
        public void popup_bigwin_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup bigwin_hide");
                ContextMarshaller.Marshal(Game, () => {  _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_hide"));  });
            }
            else
            {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_hide"));
            }

        }

        
        /// <summary>
        /// From here on, events target the checkbox's own state machine instead of the popup's. The
        /// same "up" string sent to _popup would reach a different machine.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => { _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }
        
        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => {  _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));  });
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }

        }

        
        /// <summary>
        /// This sends "hide" to the checkbox node only. The checkbox's Clicked subscription stays
        /// attached regardless of its visual state.
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => { _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }
        
        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => {  _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));  });
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }

        }

        
        /// <summary>
        /// These text methods drive the _text node's state machine. That node is the parent
        /// searched for _result, so its animations concern the node that contains the result text.
        /// </summary>
        public void text_textanim()
        {
            Log.Info("Sending event text textanim");
            ContextMarshaller.MarshalAsync(Game, () => { _text.StateMachine.SendEvent(new ParamEvent<string>("textanim")); });
        }
        
        public void text_textanim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event text textanim");
                ContextMarshaller.Marshal(Game, () => {  _text.StateMachine.SendEvent(new ParamEvent<string>("textanim"));  });
            }
            else
            {
                _text.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
            }

        }

        
        /// <summary>
        /// This sends endanim to the text node, with the same async and sync variants as the other
        /// event methods.
        /// </summary>
        public void text_endanim()
        {
            Log.Info("Sending event text endanim");
            ContextMarshaller.MarshalAsync(Game, () => { _text.StateMachine.SendEvent(new ParamEvent<string>("endanim")); });
        }
        
        public void text_endanim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event text endanim");
                ContextMarshaller.Marshal(Game, () => {  _text.StateMachine.SendEvent(new ParamEvent<string>("endanim"));  });
            }
            else
            {
                _text.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
            }

        }

        
        /// <summary>
        /// This sends the "default" event to _text. The string is passed as given and is not
        /// checked against the states the machine defines.
        /// </summary>
        public void text_default()
        {
            Log.Info("Sending event text default");
            ContextMarshaller.MarshalAsync(Game, () => { _text.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }
        
        public void text_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event text default");
                ContextMarshaller.Marshal(Game, () => {  _text.StateMachine.SendEvent(new ParamEvent<string>("default"));  });
            }
            else
            {
                _text.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }

        }


        /// <summary>
        /// This is subscribed to the checkbox's Clicked event during construction. It logs the
        /// click and then raises ShareChbClicked if anyone is subscribed. A subclass override that
        /// skips base stops the public event from firing.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }


        /// <summary>
        /// This forwards closeBtn clicks to the public closeBtnClicked event in the same way. With
        /// no subscribers, the click is only logged.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }


        /// <summary>
        /// Disposal first detaches the two click handlers that InitializeComponent attached and
        /// then lets the base node dispose. The null checks let this run even when a field was
        /// never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Removing the same method group that was added detaches this instance's handler.
            // After this, the checkbox no longer holds a delegate that refers back to this view.
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            // The base dispose runs last, so the handlers are already detached before the node
            // tree under this wrapper is torn down.
            base.Dispose(disposing);
        }
    }
}
