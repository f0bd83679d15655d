/*
 * Wraps an already built scene subtree as a rate-us popup view with a close button and five star
 * buttons. The constructor adopts the given root as a child. InitializeComponent then looks up the
 * named nodes beneath it, throwing ViewVerificationException at the first one missing, and
 * subscribes to each button's Clicked event. Clicks flow through protected virtual On...Clicked
 * handlers that log and raise the matching public events. Commands go the other way: each public
 * method sends a named string event to one node's state machine, either through ContextMarshaller
 * or directly, and Dispose removes the Clicked subscriptions before base disposal.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses reach the located nodes through the protected fields and can override the virtual
    /// click handlers. Outside code uses the public properties, events and send methods.
    /// </summary>
    public class PopupsRateUsPopupViewBase : Node 
    {
        /// <summary>
        /// One logger is shared by every instance. Trace lines mark lifecycle steps, and info lines
        /// mark sent events and received clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsRateUsPopupViewBase>();
        #region Controlled structure
        /// <summary>
        /// These are assigned only in InitializeComponent. Once the constructor finishes, each one
        /// is non-null, because a failed lookup throws rather than leaving a null behind.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected Node _activeAreaStates;
        protected ButtonNode _starBtn_4;
        protected ButtonNode _starBtn_3;
        protected ButtonNode _starBtn_2;
        protected ButtonNode _starBtn_1;
        protected ButtonNode _starBtn_0;
        #endregion

        /// <summary>
        /// Returns the root passed to the constructor, which is also this node's child.
        /// </summary>
        public Node SceneRoot{get {return _root;}}

        public Node Modes{get {return _modes;}}
        public ButtonNode CloseBtn{get {return _closeBtn;}}
        public Node ActiveAreaStates{get {return _activeAreaStates;}}
        public ButtonNode StarBtn_4{get {return _starBtn_4;}}
        public ButtonNode StarBtn_3{get {return _starBtn_3;}}
        public ButtonNode StarBtn_2{get {return _starBtn_2;}}
        public ButtonNode StarBtn_1{get {return _starBtn_1;}}
        public ButtonNode StarBtn_0{get {return _starBtn_0;}}

        /// <summary>
        /// Each event is raised with no arguments by its matching On...Clicked handler, so a
        /// listener knows which button was pressed only from which event fired.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action starBtn_4Clicked;
        public event Action starBtn_3Clicked;
        public event Action starBtn_2Clicked;
        public event Action starBtn_1Clicked;
        public event Action starBtn_0Clicked;

        /// <summary>
        /// root.Game and root.ContentManager are read for the base constructor before the body
        /// runs, so a null root fails with NullReferenceException before anything is logged. The
        /// bounding rect is copied first, root is attached, and only then are names searched. A
        /// ViewVerificationException therefore leaves root already added as a child.
        /// </summary>
        public PopupsRateUsPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// This and OnDeinitialize only add a trace line around the base lifecycle step and touch
        /// no component state.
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
        /// Modes is searched for under root, and every other node under Modes, so a button placed
        /// outside the Modes subtree is not found even if it sits under root. Checks run in
        /// declaration order and stop at the first missing name. For example, if starBtn_2 is
        /// absent, _starBtn_1 and _starBtn_0 stay null. Handlers are attached only after every
        /// lookup has succeeded, so a failed lookup leaves no subscriptions.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes"); 
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn"); 
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _activeAreaStates = _modes.BfSearch<Node>("activeAreaStates"); 
            if (_activeAreaStates == null) throw new ViewVerificationException("Can not find field _activeAreaStates");
            _starBtn_4 = _modes.BfSearch<ButtonNode>("starBtn_4"); 
            if (_starBtn_4 == null) throw new ViewVerificationException("Can not find field _starBtn_4");
            _starBtn_3 = _modes.BfSearch<ButtonNode>("starBtn_3"); 
            if (_starBtn_3 == null) throw new ViewVerificationException("Can not find field _starBtn_3");
            _starBtn_2 = _modes.BfSearch<ButtonNode>("starBtn_2"); 
            if (_starBtn_2 == null) throw new ViewVerificationException("Can not find field _starBtn_2");
            _starBtn_1 = _modes.BfSearch<ButtonNode>("starBtn_1"); 
            if (_starBtn_1 == null) throw new ViewVerificationException("Can not find field _starBtn_1");
            _starBtn_0 = _modes.BfSearch<ButtonNode>("starBtn_0"); 
            if (_starBtn_0 == null) throw new ViewVerificationException("Can not find field _starBtn_0");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _starBtn_4.Clicked += OnstarBtn_4Clicked;
            _starBtn_3.Clicked += OnstarBtn_3Clicked;
            _starBtn_2.Clicked += OnstarBtn_2Clicked;
            _starBtn_1.Clicked += OnstarBtn_1Clicked;
            _starBtn_0.Clicked += OnstarBtn_0Clicked;
        }

        /// <summary>
        /// Logs, then hands a lambda that sends the "show" event to the Modes state machine to
        /// ContextMarshaller.MarshalAsync together with Game, instead of calling SendEvent here.
        /// </summary>
        public void Modes_show()
		{
            Log.Info($"Sending event Modes show");
            // The lambda captures this, so _modes is read when the lambda runs, not when it is
            // created.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal and is
        /// logged. With false, SendEvent is called directly and nothing is logged. For example,
        /// Modes_show_Sync(false) sends "show" before it returns, with no info line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Follows the same pattern as Modes_show with the "hide" event. What show and hide do
        /// depends on the Modes state machine, not on this class.
        /// </summary>
        public void Modes_hide()
		{
            Log.Info($"Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The close button gets hide, up and two click-sound events. This class offers no show
        /// event for it.
        /// </summary>
        public void CloseBtn_hide()
		{
            Log.Info($"Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends the "up" string event to the close button, using the same async and _Sync pairing
        /// as the other commands.
        /// </summary>
        public void CloseBtn_up()
		{
            Log.Info($"Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// click_sound_play and click_sound_default are separate string events. This class does not
        /// record which one was sent last, so any sound state lives only in the button's state
        /// machine.
        /// </summary>
        public void CloseBtn_click_sound_play()
		{
            Log.Info($"Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
		{
            Log.Info($"Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Each star button gets only the two click-sound events, each in an async form and a _Sync
        /// form. The star index exists only in which field the lambda captures.
        /// </summary>
        public void starBtn_4_click_sound_play()
		{
            Log.Info($"Sending event starBtn_4 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void starBtn_4_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_4 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _starBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _starBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends click_sound_default to star 4. The per-star methods below differ only in the
        /// captured field and the logged name.
        /// </summary>
        public void starBtn_4_click_sound_default()
		{
            Log.Info($"Sending event starBtn_4 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void starBtn_4_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_4 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _starBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _starBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        public void starBtn_3_click_sound_play()
		{
            Log.Info($"Sending event starBtn_3 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void starBtn_3_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_3 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _starBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _starBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void starBtn_3_click_sound_default()
		{
            Log.Info($"Sending event starBtn_3 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void starBtn_3_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_3 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _starBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _starBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        public void starBtn_2_click_sound_play()
		{
            Log.Info($"Sending event starBtn_2 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void starBtn_2_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_2 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _starBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _starBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void starBtn_2_click_sound_default()
		{
            Log.Info($"Sending event starBtn_2 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void starBtn_2_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_2 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _starBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _starBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        public void starBtn_1_click_sound_play()
		{
            Log.Info($"Sending event starBtn_1 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void starBtn_1_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_1 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _starBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _starBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void starBtn_1_click_sound_default()
		{
            Log.Info($"Sending event starBtn_1 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void starBtn_1_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_1 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _starBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _starBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Star 0 is the last of five identical blocks. Adding a star means a field, property,
        /// lookup, subscription, event, handler, unsubscribe line and these four methods.
        /// </summary>
        public void starBtn_0_click_sound_play()
		{
            Log.Info($"Sending event starBtn_0 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void starBtn_0_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_0 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _starBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _starBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void starBtn_0_click_sound_default()
		{
            Log.Info($"Sending event starBtn_0 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _starBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void starBtn_0_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event starBtn_0 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _starBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _starBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        #region Event handler delegates
        /// <summary>
        /// Called through _closeBtn.Clicked. The base version logs and then raises CloseBtnClicked
        /// only when it has subscribers, so an override that skips base suppresses the public
        /// event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // The null check keeps a click with no subscribers from throwing
            // NullReferenceException.
            if(CloseBtnClicked != null) {
                CloseBtnClicked();            }
        }

        /// <summary>
        /// The star clicks are not merged into one event carrying an index, so a listener that
        /// wants every star must subscribe to all five events.
        /// </summary>
        protected virtual void OnstarBtn_4Clicked()
        {
            Log.Info("starBtn_4Clicked");
            if(starBtn_4Clicked != null) {
                starBtn_4Clicked();            }
        }

        protected virtual void OnstarBtn_3Clicked()
        {
            Log.Info("starBtn_3Clicked");
            if(starBtn_3Clicked != null) {
                starBtn_3Clicked();            }
        }

        protected virtual void OnstarBtn_2Clicked()
        {
            Log.Info("starBtn_2Clicked");
            if(starBtn_2Clicked != null) {
                starBtn_2Clicked();            }
        }

        protected virtual void OnstarBtn_1Clicked()
        {
            Log.Info("starBtn_1Clicked");
            if(starBtn_1Clicked != null) {
                starBtn_1Clicked();            }
        }

        protected virtual void OnstarBtn_0Clicked()
        {
            Log.Info("starBtn_0Clicked");
            if(starBtn_0Clicked != null) {
                starBtn_0Clicked();            }
        }
    #endregion

        /// <summary>
        /// Unsubscribes before base.Dispose so the buttons stop calling into this view. Each field
        /// is checked for null, so Dispose does not throw for a field that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if(_starBtn_4 != null) _starBtn_4.Clicked -= OnstarBtn_4Clicked;
            if(_starBtn_3 != null) _starBtn_3.Clicked -= OnstarBtn_3Clicked;
            if(_starBtn_2 != null) _starBtn_2.Clicked -= OnstarBtn_2Clicked;
            if(_starBtn_1 != null) _starBtn_1.Clicked -= OnstarBtn_1Clicked;
            if(_starBtn_0 != null) _starBtn_0.Clicked -= OnstarBtn_0Clicked;
            base.Dispose(disposing);
        }
    }
}
