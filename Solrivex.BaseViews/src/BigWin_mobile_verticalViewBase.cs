/*
 * Wraps a loaded scene tree for a win popup in a Node, resolves its named child nodes once at
 * construction, and exposes them along with commands that push string events into their state
 * machines. The constructor adopts the given root as a child and looks up the popup under the
 * root, the listener, share checkbox, close button and text node under the popup, and the result
 * label under the text node, throwing ViewVerificationException as soon as one is missing. Each
 * state method has a plain form that queues SendEvent through ContextMarshaller.MarshalAsync and a
 * _Sync form that uses ContextMarshaller.Marshal, or calls SendEvent directly when marshal is
 * false. Clicks on the checkbox and button are forwarded to public events through virtual
 * handlers, and Dispose detaches those subscriptions.
 */
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Utils;
using Pulse;
using System;
using Pulse.Graphics;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Base class for @BigWin_mobile_vertical.
    ///
    /// Please do not modify this class.
    /// </summary>
    public class BigWin_mobile_verticalViewBase : Node
    {
        /// <summary>
        /// One logger shared by all instances; Trace is used for lifecycle steps and Info for every
        /// sent event and click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BigWin_mobile_verticalViewBase");

        /// <summary>
        /// Root of the wrapped scene; every other field is found somewhere beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Search origin for the listener, ShareChb, closeBtn and text lookups, so those names are
        /// looked for only inside this subtree; it also receives all the win, bigwin, megawin,
        /// epicwin and empty events.
        /// </summary>
        protected Node _popup;
        /// <summary>
        /// Resolved and verified like the others but only exposed through Listener; no state method
        /// in this class targets it.
        /// </summary>
        protected Node _listener;
        /// <summary>
        /// Its Clicked event is subscribed in InitializeComponent and removed in Dispose; its own
        /// state machine receives "up" and "hide".
        /// </summary>
        protected CheckBoxNode _shareChb;
        /// <summary>
        /// Its Clicked event is forwarded through OncloseBtnClicked to the public closeBtnClicked
        /// event.
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Parent used for the _result lookup and target of the "textanim", "endanim" and "default"
        /// events.
        /// </summary>
        protected Node _text;
        /// <summary>
        /// Searched under _text rather than _popup; this class never writes to it, so callers set
        /// its content through Result.
        /// </summary>
        protected BitmapTextNode _result;

        /// <summary>
        /// Gets root node of the scene
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// These accessors return the fields resolved at construction; once the constructor has
        /// returned, each of them is non-null, because any missing node makes it throw.
        /// </summary>
        public Node Popup { get { return _popup; } }
        public Node Listener { get { return _listener; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public Node Text { get { return _text; } }
        public BitmapTextNode Result { get { return _result; } }

#pragma warning disable 0067 // The event is never used
        /// <summary>
        /// Triggers when node <see cref="ShareChb"/> is clicked.
        /// </summary>
        public event Action ShareChbClicked;
        /// <summary>
        /// Triggers when node <see cref="CloseBtn"/> is clicked.
        /// </summary>
        public event Action closeBtnClicked;
#pragma warning restore 0067

        /// <summary>
        /// Order matters: the bounds are copied and root is attached as a child before the lookups
        /// run, and the click handlers are attached only after every lookup has succeeded, so a
        /// failed lookup leaves no subscriptions behind.
        /// </summary>
        public BigWin_mobile_verticalViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Logged before any lookup, so a trace followed by a ViewVerificationException points
            // at a scene missing one of the expected node names.
            Log.Trace("Constructor");

            // Gives this wrapper the same rectangle as the wrapped scene.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Throws ViewVerificationException naming the first field whose node was not found,
            // out of the constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry around the base Node initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry around the base Node deinitialization; the click handlers stay
        /// attached until Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes nodes variables.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _popup = _root.BfSearch<Node>("popup");
            if (_popup == null) throw (new ViewVerificationException("Can not find field _popup"));
            _listener = _popup.BfSearch<Node>("listener");
            if (_listener == null) throw (new ViewVerificationException("Can not find field _listener"));
            _shareChb = _popup.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw (new ViewVerificationException("Can not find field _shareChb"));
            _closeBtn = _popup.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw (new ViewVerificationException("Can not find field _closeBtn"));
            _text = _popup.BfSearch<Node>("text");
            if (_text == null) throw (new ViewVerificationException("Can not find field _text"));
            _result = _text.BfSearch<BitmapTextNode>("result");
            if (_result == null) throw (new ViewVerificationException("Can not find field _result"));

            _shareChb.Clicked += OnShareChbClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
        }

        #region State methods

        /// <summary>
        /// The lambda captures this rather than the node, so _popup is read when the marshalled
        /// action runs, not when this method is called.
        /// </summary>
        public void popup_win_show()
        {
            Log.Info("Sending event popup win_show");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("win_show")));
        }
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync; with false SendEvent runs directly in the caller and nothing is logged.
        /// Every _Sync method below follows this pattern.
        /// </summary>
        public void popup_win_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup win_show");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("win_show")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("win_show"));
            }
        }
        /// <summary>
        /// The event name is passed unchecked to the popup's state machine; this class does not
        /// track or test the popup's current state before sending.
        /// </summary>
        public void popup_bigwin_show()
        {
            Log.Info("Sending event popup bigwin_show");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_show")));
        }
        public void popup_bigwin_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup bigwin_show");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_show")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_show"));
            }
        }
        /// <summary>
        /// Same pattern as the other popup show methods; only the string differs.
        /// </summary>
        public void popup_megawin_show()
        {
            Log.Info("Sending event popup megawin_show");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_show")));
        }
        public void popup_megawin_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup megawin_show");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_show")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_show"));
            }
        }
        public void popup_epicwin_show()
        {
            Log.Info("Sending event popup epicwin_show");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_show")));
        }
        public void popup_epicwin_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup epicwin_show");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_show")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_show"));
            }
        }
        /// <summary>
        /// The counter events exist for win, bigwin, megawin and epicwin, each with a plain and a
        /// _Sync form.
        /// </summary>
        public void popup_megawin_counter()
        {
            Log.Info("Sending event popup megawin_counter");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_counter")));
        }
        public void popup_megawin_counter_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup megawin_counter");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_counter")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_counter"));
            }
        }
        /// <summary>
        /// Sent to the popup like the other popup events; this class gives "empty" no special
        /// handling.
        /// </summary>
        public void popup_empty()
        {
            Log.Info("Sending event popup empty");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        public void popup_empty_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup empty");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// The hide events likewise exist for all four win levels, each with a plain and a _Sync
        /// form.
        /// </summary>
        public void popup_epicwin_hide()
        {
            Log.Info("Sending event popup epicwin_hide");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_hide")));
        }
        public void popup_epicwin_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup epicwin_hide");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_hide")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_hide"));
            }
        }
        public void popup_megawin_hide()
        {
            Log.Info("Sending event popup megawin_hide");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_hide")));
        }
        public void popup_megawin_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup megawin_hide");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_hide")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("megawin_hide"));
            }
        }
        /// <summary>
        /// Sends "win_counter" to the popup's state machine; this class does not touch _result when
        /// doing so.
        /// </summary>
        public void popup_win_counter()
        {
            Log.Info("Sending event popup win_counter");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("win_counter")));
        }
        public void popup_win_counter_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup win_counter");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("win_counter")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("win_counter"));
            }
        }
        public void popup_bigwin_counter()
        {
            Log.Info("Sending event popup bigwin_counter");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_counter")));
        }
        public void popup_bigwin_counter_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup bigwin_counter");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_counter")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_counter"));
            }
        }
        /// <summary>
        /// Same pattern as the other counter methods, with "epicwin_counter" as the event.
        /// </summary>
        public void popup_epicwin_counter()
        {
            Log.Info("Sending event popup epicwin_counter");

            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_counter")));
        }
        public void popup_epicwin_counter_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup epicwin_counter");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_counter")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("epicwin_counter"));
            }
        }

        /// <summary>
        /// Same pattern as the other hide methods, with "win_hide" as the event.
        /// </summary>
        public void popup_win_hide()
        {
            Log.Info("Sending event popup win_hide");
            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("win_hide")));
        }
        public void popup_win_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup win_hide");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("win_hide")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("win_hide"));
            }
        }
        public void popup_bigwin_hide()
        {
            Log.Info("Sending event popup bigwin_hide");
            ContextMarshaller.MarshalAsync(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_hide")));
        }
        public void popup_bigwin_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event popup bigwin_hide");
                ContextMarshaller.Marshal(Game, () => _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_hide")));
            }
            else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("bigwin_hide"));
            }
        }

        /// <summary>
        /// Targets the checkbox's own state machine, not the popup's, so it is independent of which
        /// popup state is active.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void ShareChb_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Sends "hide" to the checkbox only; the popup and close button receive no event.
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void ShareChb_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Targets the text node's state machine; the result label under it receives no event of
        /// its own.
        /// </summary>
        public void text_textanim()
        {
            Log.Info("Sending event text textanim");

            ContextMarshaller.MarshalAsync(Game, () => _text.StateMachine.SendEvent(new ParamEvent<string>("textanim")));
        }
        public void text_textanim_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event text textanim");
                ContextMarshaller.Marshal(Game, () => _text.StateMachine.SendEvent(new ParamEvent<string>("textanim")));
            }
            else {
                _text.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
            }
        }
        /// <summary>
        /// Sends "endanim" to the text node's state machine, through MarshalAsync like the other
        /// plain forms.
        /// </summary>
        public void text_endanim()
        {
            Log.Info("Sending event text endanim");

            ContextMarshaller.MarshalAsync(Game, () => _text.StateMachine.SendEvent(new ParamEvent<string>("endanim")));
        }
        public void text_endanim_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event text endanim");
                ContextMarshaller.Marshal(Game, () => _text.StateMachine.SendEvent(new ParamEvent<string>("endanim")));
            }
            else {
                _text.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
            }
        }

        /// <summary>
        /// Sends "default" to the text node; no method here resets the popup or checkbox in the
        /// same call.
        /// </summary>
        public void text_default()
        {
            Log.Info("Sending event text default");
            ContextMarshaller.MarshalAsync(Game, () => _text.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        public void text_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event text default");
                ContextMarshaller.Marshal(Game, () => _text.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else {
                _text.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        #endregion

        #region OnClicked events

        /// <summary>
        /// Virtual: an override that does not call this base method stops ShareChbClicked from
        /// being raised. With no subscribers the event field is null and nothing is invoked.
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
        /// Same forwarding for the close button; an override must call base for closeBtnClicked
        /// subscribers to be notified.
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

        /// <summary>
        /// Detaches the two click handlers attached in InitializeComponent, so the checkbox and
        /// button no longer call back into this view; the null checks skip a node that was never
        /// resolved.
        /// </summary>
        protected override void Dispose(bool disposing                                     )
        {
            Log.Trace("Dispose");
            // Remove event listeners
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            // Runs after the handlers are removed, so base disposal starts with no clicks still
            // routed to this view.
            base.Dispose(disposing);
        }
    }


}
