/*
 * Wraps a scene subtree as a tutorial view. The constructor adopts the given root node and copies
 * its bounds. It then finds a "Modes" node under the root and an "okBtn" and "closeBtn" button
 * under Modes, throwing ViewVerificationException if any is missing. Callers drive the view by
 * sending named string events to those nodes' state machines. Each event has a plain method that
 * hands the send to ContextMarshaller.MarshalAsync and a _Sync variant that uses Marshal, or sends
 * directly when marshal is false. Button clicks are forwarded to the public okBtnClicked and
 * closeBtnClicked events, and Dispose detaches those forwarding handlers.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicTutorialViewBase : Node
    {
        /// <summary>
        /// The node fields are assigned once, inside InitializeComponent during construction. After
        /// a constructor that returns normally, none of them is null, because each failed lookup
        /// throws.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// These read-only accessors expose the same nodes the event methods target, so subclasses
        /// and callers can reach them without a second search.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        /// <summary>
        /// A single static logger is shared by every instance of this view.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicTutorialViewBase");

        /// <summary>
        /// The base node takes its game and content manager from the supplied root. The root is
        /// attached as a child before InitializeComponent searches it. If a lookup throws, the root
        /// has already been added as a child of this partly built view.
        /// </summary>
        public ChristmasMagicTutorialViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The view takes the root's bounding rectangle so the wrapper covers the same area as
            // the content it holds.
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs, then defers to the base Node initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Only logs, then defers to the base Node teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The lookups run in a fixed order: Modes first, then okBtn, then closeBtn. The first one
        /// that is missing throws, and the later ones are not attempted. Both buttons are searched
        /// under _modes rather than the root, so they must sit beneath the Modes node. Click
        /// handlers are attached only after all three are found, so a throw leaves no subscriptions
        /// behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)  throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)  throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)  throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn.Clicked += OnokBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// The lambda reads _modes when the marshaller runs it, not when this method is called. The
        /// node in the field at that moment receives the "tutorial_5_end" event.
        /// </summary>
        public void Modes_tutorial_5_end()
        {
            Log.Info ("Sending event Modes tutorial_5_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
        }

        /// <summary>
        /// With marshal true, this logs and routes the send through Marshal. With marshal false, it
        /// calls SendEvent directly on the caller's thread and writes no log entry. Each _Sync
        /// method below follows this same pattern.
        /// </summary>
        public void Modes_tutorial_5_end_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_5_end");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
			}
        }

        /// <summary>
        /// Sends "tutorial_5" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_5()
        {
            Log.Info ("Sending event Modes tutorial_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
        }

        public void Modes_tutorial_5_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_5");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
			}
        }

        /// <summary>
        /// Sends "tutorial_4" to the Modes state machine. Its _Sync partner below has the same
        /// marshal switch.
        /// </summary>
        public void Modes_tutorial_4()
        {
            Log.Info ("Sending event Modes tutorial_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
        }

        public void Modes_tutorial_4_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_4");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
			}
        }

        /// <summary>
        /// Sends "tutorial_6" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_6()
        {
            Log.Info ("Sending event Modes tutorial_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
        }

        public void Modes_tutorial_6_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_6");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6"));
			}
        }

        /// <summary>
        /// Sends "tutorial_1" to the Modes state machine. The "_end" variant that follows targets
        /// the same machine with a separate event name.
        /// </summary>
        public void Modes_tutorial_1()
        {
            Log.Info ("Sending event Modes tutorial_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
        }

        public void Modes_tutorial_1_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
			}
        }

        /// <summary>
        /// Sends "tutorial_1_end" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_1_end()
        {
            Log.Info ("Sending event Modes tutorial_1_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
        }

        public void Modes_tutorial_1_end_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_1_end");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
			}
        }

        /// <summary>
        /// Sends "tutorial_3" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_3()
        {
            Log.Info ("Sending event Modes tutorial_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
        }

        public void Modes_tutorial_3_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_3");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
			}
        }

        /// <summary>
        /// Sends "tutorial_0" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_0()
        {
            Log.Info ("Sending event Modes tutorial_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
        }

        public void Modes_tutorial_0_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
			}
        }

        /// <summary>
        /// Sends "tutorial_0_end" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_0_end()
        {
            Log.Info ("Sending event Modes tutorial_0_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
        }

        public void Modes_tutorial_0_end_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_0_end");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end"));
			}
        }

        /// <summary>
        /// Sends "tutorial_2" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_2()
        {
            Log.Info ("Sending event Modes tutorial_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
        }

        public void Modes_tutorial_2_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
			}
        }

        /// <summary>
        /// Sends "tutorial_6_end" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_6_end()
        {
            Log.Info ("Sending event Modes tutorial_6_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end")));
        }

        public void Modes_tutorial_6_end_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_6_end");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end"));
			}
        }

        /// <summary>
        /// Sends "tutorial_empty" to the Modes state machine. Like every Modes event here, it goes
        /// as a ParamEvent&lt;string&gt; whose payload is the event name.
        /// </summary>
        public void Modes_tutorial_empty()
        {
            Log.Info ("Sending event Modes tutorial_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
        }

        public void Modes_tutorial_empty_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event Modes tutorial_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
			}else{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
			}
        }

        /// <summary>
        /// From here on, events target the buttons' own state machines rather than Modes. This one
        /// sends "sound_play" to okBtn.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info ("Sending event okBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event okBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}else{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
        }

        /// <summary>
        /// Sends "sound_stop" to okBtn's state machine through MarshalAsync.
        /// </summary>
        public void okBtn_sound_stop()
        {
            Log.Info ("Sending event okBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event okBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}else{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
        }

        /// <summary>
        /// Sends "sound_play" to closeBtn's state machine. okBtn has a separate pair of sound
        /// methods above.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info ("Sending event closeBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event closeBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}else{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
        }

        /// <summary>
        /// Sends "sound_stop" to closeBtn's state machine through MarshalAsync.
        /// </summary>
        public void closeBtn_sound_stop()
        {
            Log.Info ("Sending event closeBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event closeBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}else{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
        }

        /// <summary>
        /// Sends "dis" to closeBtn's state machine. Okbtn has no matching method in this class.
        /// </summary>
        public void closeBtn_dis()
        {
            Log.Info ("Sending event closeBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void closeBtn_dis_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event closeBtn dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}else{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }

        /// <summary>
        /// Sends "up" to closeBtn's state machine through MarshalAsync.
        /// </summary>
        public void closeBtn_up()
        {
            Log.Info ("Sending event closeBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void closeBtn_up_Sync(bool marshal = true)
        {
            if(marshal){
				Log.Info ("Sending event closeBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}else{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }

        /// <summary>
        /// Raised from OnokBtnClicked, which InitializeComponent subscribed to the okBtn node's
        /// Clicked event.
        /// </summary>
        public event Action okBtnClicked;
        /// <summary>
        /// A subclass that overrides this without calling the base method stops okBtnClicked from
        /// being raised. With no subscribers, the null check makes a click only log.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info ("okBtnClicked");
            if(okBtnClicked != null){
                okBtnClicked();
            }
        }
        /// <summary>
        /// Raised from OncloseBtnClicked, which is wired to closeBtn's Clicked event in the same
        /// way as okBtn.
        /// </summary>
        public event Action closeBtnClicked;
        /// <summary>
        /// Works like OnokBtnClicked: it logs, then raises closeBtnClicked only if it has
        /// subscribers.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info ("closeBtnClicked");
            if(closeBtnClicked != null){
                closeBtnClicked();
            }
        }

        /// <summary>
        /// The handlers are removed before base.Dispose, so the buttons stop holding delegates into
        /// this view. The null checks let Dispose run even when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose (disposing);
        }
    }
}
