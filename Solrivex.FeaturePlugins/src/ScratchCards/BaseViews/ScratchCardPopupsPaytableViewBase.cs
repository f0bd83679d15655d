/*
 * Wraps a loaded scene tree for the scratch-card paytable popup. The constructor adopts the given
 * root as a child. InitializeComponent then finds each named node it needs under that root and
 * throws ViewVerificationException at the first one missing. The nodes it finds are exposed
 * through read-only properties. Paired methods send named string events to the state machines of
 * the Modes node and the close button. Clicks on the close button are passed on through the
 * closeBtnClicked event until Dispose removes the handler.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardPopupsPaytableViewBase : Node {
        /// <summary>
        /// One logger shared by all instances and named after the class; it takes Trace messages
        /// for lifecycle steps and Info messages for sent events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ScratchCardPopupsPaytableViewBase));

        /// <summary>
        /// Set to the constructor's root; every other node field is reached by searching from it or
        /// from a node found under it.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Container for one paytable group. Its paytableText_N children are searched inside it, so
        /// the same child name under another item resolves to a different node.
        /// </summary>
        protected Node _item_3;
        protected BitmapTextNode _item_3paytableText_5;
        protected BitmapTextNode _item_3paytableText_4;
        protected BitmapTextNode _item_3paytableText_3;
        protected BitmapTextNode _item_3paytableText_2;
        protected BitmapTextNode _item_3paytableText_1;
        protected BitmapTextNode _item_3paytableText_0;
        protected ProgressBarNode _item_progress;
        protected Node _item_2;
        protected BitmapTextNode _item_2paytableText_6;
        protected BitmapTextNode _item_2paytableText_5;
        protected BitmapTextNode _item_2paytableText_4;
        protected BitmapTextNode _item_2paytableText_3;
        protected BitmapTextNode _item_2paytableText_2;
        protected BitmapTextNode _item_2paytableText_1;
        protected BitmapTextNode _item_2paytableText_0;
        protected Node _item_1;
        protected BitmapTextNode _item_1paytableText_6;
        protected BitmapTextNode _item_1paytableText_5;
        protected BitmapTextNode _item_1paytableText_4;
        protected BitmapTextNode _item_1paytableText_3;
        protected BitmapTextNode _item_1paytableText_2;
        protected BitmapTextNode _item_1paytableText_1;
        protected BitmapTextNode _item_1paytableText_0;
        /// <summary>
        /// Unlike items 1 to 3, item_0 requires only paytableText_0 to _3 and _6. A scene lacking
        /// any of these five fails construction, while children named paytableText_4 or _5 are
        /// simply never looked up.
        /// </summary>
        protected Node _item_0;
        protected BitmapTextNode _item_0paytableText_6;
        protected BitmapTextNode _item_0paytableText_3;
        protected BitmapTextNode _item_0paytableText_2;
        protected BitmapTextNode _item_0paytableText_1;
        protected BitmapTextNode _item_0paytableText_0;

        /// <summary>
        /// Once the constructor returns, none of these properties is null, because
        /// InitializeComponent throws on any lookup that gives null.
        /// </summary>
        public Node SceneRoot { get => _root; }
        public Node Modes { get => _modes; }
        public ButtonNode CloseBtn { get => _closeBtn; }
        public Node Item_3 { get => _item_3; }
        public BitmapTextNode Item_3paytableText_5 { get => _item_3paytableText_5; }
        public BitmapTextNode Item_3paytableText_4 { get => _item_3paytableText_4; }
        public BitmapTextNode Item_3paytableText_3 { get => _item_3paytableText_3; }
        public BitmapTextNode Item_3paytableText_2 { get => _item_3paytableText_2; }
        public BitmapTextNode Item_3paytableText_1 { get => _item_3paytableText_1; }
        public BitmapTextNode Item_3paytableText_0 { get => _item_3paytableText_0; }
        public ProgressBarNode Item_progress { get => _item_progress; }
        public Node Item_2 { get => _item_2; }
        public BitmapTextNode Item_2paytableText_6 { get => _item_2paytableText_6; }
        public BitmapTextNode Item_2paytableText_5 { get => _item_2paytableText_5; }
        public BitmapTextNode Item_2paytableText_4 { get => _item_2paytableText_4; }
        public BitmapTextNode Item_2paytableText_3 { get => _item_2paytableText_3; }
        public BitmapTextNode Item_2paytableText_2 { get => _item_2paytableText_2; }
        public BitmapTextNode Item_2paytableText_1 { get => _item_2paytableText_1; }
        public BitmapTextNode Item_2paytableText_0 { get => _item_2paytableText_0; }
        public Node Item_1 { get => _item_1; }
        public BitmapTextNode Item_1paytableText_6 { get => _item_1paytableText_6; }
        public BitmapTextNode Item_1paytableText_5 { get => _item_1paytableText_5; }
        public BitmapTextNode Item_1paytableText_4 { get => _item_1paytableText_4; }
        public BitmapTextNode Item_1paytableText_3 { get => _item_1paytableText_3; }
        public BitmapTextNode Item_1paytableText_2 { get => _item_1paytableText_2; }
        public BitmapTextNode Item_1paytableText_1 { get => _item_1paytableText_1; }
        public BitmapTextNode Item_1paytableText_0 { get => _item_1paytableText_0; }
        public Node Item_0 { get => _item_0; }
        public BitmapTextNode Item_0paytableText_6 { get => _item_0paytableText_6; }
        public BitmapTextNode Item_0paytableText_3 { get => _item_0paytableText_3; }
        public BitmapTextNode Item_0paytableText_2 { get => _item_0paytableText_2; }
        public BitmapTextNode Item_0paytableText_1 { get => _item_0paytableText_1; }
        public BitmapTextNode Item_0paytableText_0 { get => _item_0paytableText_0; }
        /// <summary>
        /// Raised by OncloseBtnClicked for each Clicked event of the close button; with no
        /// subscribers the click is only logged.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// root must not be null, since its Game and ContentManager are read for the base call
        /// before anything else. BoundingRect is copied from root so the wrapper reports the same
        /// bounds. root is added as a child before the lookups run, so a failed lookup throws after
        /// the child has already been added.
        /// </summary>
        public ScratchCardPopupsPaytableViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds nothing but a trace message to the base lifecycle step.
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
        /// Resolves the fields in a fixed order. Modes comes first, because the button, the
        /// progress bar and the items are all searched under it; each item comes before its text
        /// nodes. Each result is checked at once, so the exception names the first field not found.
        /// The Clicked handler is attached only after every lookup succeeds, so a constructor that
        /// throws leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _item_3 = _modes.BfSearch<Node>("item_3");
            if (_item_3 == null) throw new ViewVerificationException("Can not find field _item_3");

            _item_3paytableText_5 = _item_3.BfSearch<BitmapTextNode>("paytableText_5");
            if (_item_3paytableText_5 == null) throw new ViewVerificationException("Can not find field _item_3paytableText_5");

            _item_3paytableText_4 = _item_3.BfSearch<BitmapTextNode>("paytableText_4");
            if (_item_3paytableText_4 == null) throw new ViewVerificationException("Can not find field _item_3paytableText_4");

            _item_3paytableText_3 = _item_3.BfSearch<BitmapTextNode>("paytableText_3");
            if (_item_3paytableText_3 == null) throw new ViewVerificationException("Can not find field _item_3paytableText_3");

            _item_3paytableText_2 = _item_3.BfSearch<BitmapTextNode>("paytableText_2");
            if (_item_3paytableText_2 == null) throw new ViewVerificationException("Can not find field _item_3paytableText_2");

            _item_3paytableText_1 = _item_3.BfSearch<BitmapTextNode>("paytableText_1");
            if (_item_3paytableText_1 == null) throw new ViewVerificationException("Can not find field _item_3paytableText_1");

            _item_3paytableText_0 = _item_3.BfSearch<BitmapTextNode>("paytableText_0");
            if (_item_3paytableText_0 == null) throw new ViewVerificationException("Can not find field _item_3paytableText_0");

            _item_progress = _modes.BfSearch<ProgressBarNode>("item_progress");
            if (_item_progress == null) throw new ViewVerificationException("Can not find field _item_progress");

            _item_2 = _modes.BfSearch<Node>("item_2");
            if (_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");

            _item_2paytableText_6 = _item_2.BfSearch<BitmapTextNode>("paytableText_6");
            if (_item_2paytableText_6 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_6");

            _item_2paytableText_5 = _item_2.BfSearch<BitmapTextNode>("paytableText_5");
            if (_item_2paytableText_5 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_5");

            _item_2paytableText_4 = _item_2.BfSearch<BitmapTextNode>("paytableText_4");
            if (_item_2paytableText_4 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_4");

            _item_2paytableText_3 = _item_2.BfSearch<BitmapTextNode>("paytableText_3");
            if (_item_2paytableText_3 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_3");

            _item_2paytableText_2 = _item_2.BfSearch<BitmapTextNode>("paytableText_2");
            if (_item_2paytableText_2 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_2");

            _item_2paytableText_1 = _item_2.BfSearch<BitmapTextNode>("paytableText_1");
            if (_item_2paytableText_1 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_1");

            _item_2paytableText_0 = _item_2.BfSearch<BitmapTextNode>("paytableText_0");
            if (_item_2paytableText_0 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_0");

            _item_1 = _modes.BfSearch<Node>("item_1");
            if (_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");

            _item_1paytableText_6 = _item_1.BfSearch<BitmapTextNode>("paytableText_6");
            if (_item_1paytableText_6 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_6");

            _item_1paytableText_5 = _item_1.BfSearch<BitmapTextNode>("paytableText_5");
            if (_item_1paytableText_5 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_5");

            _item_1paytableText_4 = _item_1.BfSearch<BitmapTextNode>("paytableText_4");
            if (_item_1paytableText_4 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_4");

            _item_1paytableText_3 = _item_1.BfSearch<BitmapTextNode>("paytableText_3");
            if (_item_1paytableText_3 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_3");

            _item_1paytableText_2 = _item_1.BfSearch<BitmapTextNode>("paytableText_2");
            if (_item_1paytableText_2 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_2");

            _item_1paytableText_1 = _item_1.BfSearch<BitmapTextNode>("paytableText_1");
            if (_item_1paytableText_1 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_1");

            _item_1paytableText_0 = _item_1.BfSearch<BitmapTextNode>("paytableText_0");
            if (_item_1paytableText_0 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_0");

            _item_0 = _modes.BfSearch<Node>("item_0");
            if (_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");

            _item_0paytableText_6 = _item_0.BfSearch<BitmapTextNode>("paytableText_6");
            if (_item_0paytableText_6 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_6");

            _item_0paytableText_3 = _item_0.BfSearch<BitmapTextNode>("paytableText_3");
            if (_item_0paytableText_3 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_3");

            _item_0paytableText_2 = _item_0.BfSearch<BitmapTextNode>("paytableText_2");
            if (_item_0paytableText_2 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_2");

            _item_0paytableText_1 = _item_0.BfSearch<BitmapTextNode>("paytableText_1");
            if (_item_0paytableText_1 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_1");

            _item_0paytableText_0 = _item_0.BfSearch<BitmapTextNode>("paytableText_0");
            if (_item_0paytableText_0 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_0");

            _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// Queues the show_map_2 event for the Modes state machine through
        /// ContextMarshaller.MarshalAsync and returns without waiting for it. The other senders
        /// without the _Sync suffix follow this pattern with their own event name.
        /// </summary>
        public void Modes_show_map_2() {
            Log.Info($"Sending event Modes show_map_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_map_2")));
        }
        
        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal with the Game. With
        /// marshal false, SendEvent runs directly on the calling thread, with no marshalling and no
        /// log line. The other _Sync methods share this shape.
        /// </summary>
        public void Modes_show_map_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event Modes show_map_2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_map_2")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_map_2"));
            }
        }

        public void Modes_show_map_1() {
            Log.Info($"Sending event Modes show_map_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_map_1")));
        }
        
        public void Modes_show_map_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event Modes show_map_1");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_map_1")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_map_1"));
            }
        }

        public void Modes_hide_map_2() {
            Log.Info($"Sending event Modes hide_map_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_map_2")));
        }
        
        public void Modes_hide_map_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event Modes hide_map_2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_map_2")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_map_2"));
            }
        }

        public void Modes_hide_map_1() {
            Log.Info($"Sending event Modes hide_map_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_map_1")));
        }
        
        public void Modes_hide_map_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event Modes hide_map_1");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_map_1")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_map_1"));
            }
        }

        public void Modes_empty() {
            Log.Info($"Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        
        public void Modes_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// This method and the three after it target the close button's own state machine instead
        /// of Modes, using the events sound_play and sound_stop.
        /// </summary>
        public void closeBtn_sound_play() {
            Log.Info($"Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        public void closeBtn_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void closeBtn_sound_stop() {
            Log.Info($"Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void closeBtn_sound_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Protected and virtual so a subclass can add handling; an override that leaves out the
        /// base call stops closeBtnClicked from being raised.
        /// </summary>
        protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }

        /// <summary>
        /// Detaches the Clicked handler before base disposal so the button no longer calls into
        /// this view. The null check keeps Dispose from throwing if _closeBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
