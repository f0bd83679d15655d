/*
 * Wraps a loaded scene subtree as a view. The constructor adopts the given root node as a child
 * and resolves a fixed set of named nodes beneath it, failing with ViewVerificationException if
 * any is missing. Lookups are chained: Modes is found under the root, and every later node is
 * found under Modes, blackoutJoker or IndicatorCheckboxStates. Outward calls become named string
 * events sent to those nodes' state machines, either through ContextMarshaller with the Game or
 * directly. Clicked from the three buttons and twelve checkboxes is forwarded as parameterless C#
 * events through overridable handlers, which Dispose detaches before base disposal.
 */
using System;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.View;

using MetroLog;


using Solrivex.Features;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Subclasses reach every resolved node through the protected fields and can intercept clicks
    /// by overriding the On...Clicked methods. Outside code sees only the read-only properties, the
    /// public events and the event senders.
    /// </summary>
    public class AlbumHLV7AlbumHlAlbumViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger is shared by all instances, so entries from different views of this
        /// type carry the same logger name and can't be told apart by it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHLV7AlbumHlAlbumViewBase");

        /// <summary>
        /// _root is the node passed to the constructor. It is set at the start of
        /// InitializeComponent, before any lookup can throw, and every other field is found beneath
        /// it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// These getters expose the fields read-only; a value is null only if a subclass clears the
        /// field, because construction throws on any failed lookup.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get => _root; }
        
        /// <summary>
        /// _modes scopes every lookup after its own, and the Modes_* senders target its state
        /// machine.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        public Pulse.Scene.Node Modes { get => _modes; }
        
        /// <summary>
        /// _blackoutJoker is searched under _modes and in turn scopes the search for _cardNameText.
        /// </summary>
        protected Pulse.Scene.Node _blackoutJoker;
        public Pulse.Scene.Node BlackoutJoker { get => _blackoutJoker; }
        
        /// <summary>
        /// This class only resolves _cardNameText and never writes to it, so setting its text is
        /// left to callers or subclasses.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _cardNameText;
        public Pulse.Scene.BitmapTextNode CardNameText { get => _cardNameText; }
        
        /// <summary>
        /// The three album nodes are only resolved and exposed; no sender or handler in this class
        /// touches them directly.
        /// </summary>
        protected Pulse.Scene.Node _album_next;
        public Pulse.Scene.Node Album_next { get => _album_next; }
        
        protected Pulse.Scene.Node _album_current;
        public Pulse.Scene.Node Album_current { get => _album_current; }
        
        protected Pulse.Scene.Node _album_previous;
        public Pulse.Scene.Node Album_previous { get => _album_previous; }
        
        /// <summary>
        /// _albumBackBtn, _back and _next are ButtonNodes whose Clicked events are hooked in
        /// InitializeComponent and unhooked in Dispose.
        /// </summary>
        protected Pulse.Scene.ButtonNode _albumBackBtn;
        public Pulse.Scene.ButtonNode AlbumBackBtn { get => _albumBackBtn; }
        
        
        protected Pulse.Scene.ButtonNode _back;
        public Pulse.Scene.ButtonNode Back { get => _back; }
        
        protected Pulse.Scene.ButtonNode _next;
        public Pulse.Scene.ButtonNode Next { get => _next; }
        
        /// <summary>
        /// _indicatorCheckboxStates is the parent scope for the twelve checkbox lookups and
        /// receives the btn_hide and btn_12 events.
        /// </summary>
        protected Pulse.Scene.Node _indicatorCheckboxStates;
        public Pulse.Scene.Node IndicatorCheckboxStates { get => _indicatorCheckboxStates; }
        
        /// <summary>
        /// The checkbox fields run from 11 down to 0, the order in which they are resolved,
        /// subscribed and unsubscribed. Each has its own field, property, event and handler, so
        /// adding one means editing all four plus its lookup and its Dispose removal.
        /// </summary>
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_11;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_11 { get => _checkboxIndicator_11; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_10;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_10 { get => _checkboxIndicator_10; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_9;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_9 { get => _checkboxIndicator_9; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_8;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_8 { get => _checkboxIndicator_8; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_7;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_7 { get => _checkboxIndicator_7; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_6;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_6 { get => _checkboxIndicator_6; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_5;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_5 { get => _checkboxIndicator_5; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_4;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_4 { get => _checkboxIndicator_4; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_3;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_3 { get => _checkboxIndicator_3; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_2;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_2 { get => _checkboxIndicator_2; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_1;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_1 { get => _checkboxIndicator_1; }
        
        protected Pulse.Scene.CheckBoxNode _checkboxIndicator_0;
        public Pulse.Scene.CheckBoxNode CheckboxIndicator_0 { get => _checkboxIndicator_0; }
        
        /// <summary>
        /// The public events carry no arguments, so a listener learns which control was clicked
        /// only from which event fired. Each is raised by the matching On...Clicked method.
        /// </summary>
        public event System.Action albumBackBtnClicked;
        public event System.Action backClicked;
        public event System.Action nextClicked;
        public event System.Action checkboxIndicator_11Clicked;
        public event System.Action checkboxIndicator_10Clicked;
        public event System.Action checkboxIndicator_9Clicked;
        public event System.Action checkboxIndicator_8Clicked;
        public event System.Action checkboxIndicator_7Clicked;
        public event System.Action checkboxIndicator_6Clicked;
        public event System.Action checkboxIndicator_5Clicked;
        public event System.Action checkboxIndicator_4Clicked;
        public event System.Action checkboxIndicator_3Clicked;
        public event System.Action checkboxIndicator_2Clicked;
        public event System.Action checkboxIndicator_1Clicked;
        public event System.Action checkboxIndicator_0Clicked;
        
        
        /// <summary>
        /// base receives root.Game and root.ContentManager, so a null root fails before any
        /// logging. The bounding rectangle is copied from root, and root is attached with AddChild
        /// before InitializeComponent runs. If a lookup then throws, the constructor aborts with
        /// root already added as a child.
        /// </summary>
        public AlbumHLV7AlbumHlAlbumViewBase(Pulse.Scene.Node root)
                : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds a trace entry around the base initialization and nothing else; all view state is
        /// resolved in the constructor instead.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize with tracing only; the Clicked handlers stay attached until Dispose
        /// removes them.
        /// </summary>
        protected override void OnDeinitialize()
        {
             Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves every named node, throwing ViewVerificationException on the first missing one,
        /// and subscribes the Clicked handlers only after all lookups succeed. A failed lookup
        /// therefore leaves no handler attached, while fields set before the failure keep their
        /// values. Each search is scoped to a parent resolved earlier, so moving a child lookup
        /// above its parent would dereference a null field. Example: if "back" is missing,
        /// _albumBackBtn and every node before it are set, _back and all later fields stay null,
        /// and the exception names _back.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
                _root = root;
            
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
                if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _blackoutJoker = _modes.BfSearch<Pulse.Scene.Node>("blackoutJoker");
                if (_blackoutJoker == null) throw new ViewVerificationException("Can not find field _blackoutJoker");
            _cardNameText = _blackoutJoker.BfSearch<Pulse.Scene.BitmapTextNode>("cardNameText");
                if (_cardNameText == null) throw new ViewVerificationException("Can not find field _cardNameText");
            _album_next = _modes.BfSearch<Pulse.Scene.Node>("album_next");
                if (_album_next == null) throw new ViewVerificationException("Can not find field _album_next");
            _album_current = _modes.BfSearch<Pulse.Scene.Node>("album_current");
                if (_album_current == null) throw new ViewVerificationException("Can not find field _album_current");
            _album_previous = _modes.BfSearch<Pulse.Scene.Node>("album_previous");
                if (_album_previous == null) throw new ViewVerificationException("Can not find field _album_previous");
            _albumBackBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("albumBackBtn");
                if (_albumBackBtn == null) throw new ViewVerificationException("Can not find field _albumBackBtn");
            
            
            _back = _modes.BfSearch<Pulse.Scene.ButtonNode>("back");
                if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<Pulse.Scene.ButtonNode>("next");
                if (_next == null) throw new ViewVerificationException("Can not find field _next");
            _indicatorCheckboxStates = _modes.BfSearch<Pulse.Scene.Node>("IndicatorCheckboxStates");
                if (_indicatorCheckboxStates == null) throw new ViewVerificationException("Can not find field _indicatorCheckboxStates");
            _checkboxIndicator_11 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_11");
                if (_checkboxIndicator_11 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_11");
            _checkboxIndicator_10 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_10");
                if (_checkboxIndicator_10 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_10");
            _checkboxIndicator_9 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_9");
                if (_checkboxIndicator_9 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_9");
            _checkboxIndicator_8 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_8");
                if (_checkboxIndicator_8 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_8");
            _checkboxIndicator_7 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_7");
                if (_checkboxIndicator_7 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_7");
            _checkboxIndicator_6 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_6");
                if (_checkboxIndicator_6 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_6");
            _checkboxIndicator_5 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_5");
                if (_checkboxIndicator_5 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_5");
            _checkboxIndicator_4 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_4");
                if (_checkboxIndicator_4 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_4");
            _checkboxIndicator_3 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_3");
                if (_checkboxIndicator_3 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_3");
            _checkboxIndicator_2 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_2");
                if (_checkboxIndicator_2 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_2");
            _checkboxIndicator_1 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_1");
                if (_checkboxIndicator_1 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_1");
            _checkboxIndicator_0 = _indicatorCheckboxStates.BfSearch<Pulse.Scene.CheckBoxNode>("checkboxIndicator_0");
                if (_checkboxIndicator_0 == null) throw new ViewVerificationException("Can not find field _checkboxIndicator_0");
            _albumBackBtn.Clicked += OnalbumBackBtnClicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
            _checkboxIndicator_11.Clicked += OncheckboxIndicator_11Clicked;
            _checkboxIndicator_10.Clicked += OncheckboxIndicator_10Clicked;
            _checkboxIndicator_9.Clicked += OncheckboxIndicator_9Clicked;
            _checkboxIndicator_8.Clicked += OncheckboxIndicator_8Clicked;
            _checkboxIndicator_7.Clicked += OncheckboxIndicator_7Clicked;
            _checkboxIndicator_6.Clicked += OncheckboxIndicator_6Clicked;
            _checkboxIndicator_5.Clicked += OncheckboxIndicator_5Clicked;
            _checkboxIndicator_4.Clicked += OncheckboxIndicator_4Clicked;
            _checkboxIndicator_3.Clicked += OncheckboxIndicator_3Clicked;
            _checkboxIndicator_2.Clicked += OncheckboxIndicator_2Clicked;
            _checkboxIndicator_1.Clicked += OncheckboxIndicator_1Clicked;
            _checkboxIndicator_0.Clicked += OncheckboxIndicator_0Clicked;
        }
        
        /// <summary>
        /// Logs, then hands the send of "hide_anim" to the Modes state machine to
        /// ContextMarshaller.MarshalAsync with this Game, returning nothing the caller could wait
        /// on. Every parameterless sender below follows this pattern with its own node and event
        /// name.
        /// </summary>
        public void Modes_hide_anim()
        {
            Log.Info("Sending event Modes hide_anim");
            // The lambda reads _modes when it runs, not when it is queued, so a subclass that
            // reassigns _modes in between changes which node receives the event.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }
        
        /// <summary>
        /// With marshal true it logs and routes the send through ContextMarshaller.Marshal. With
        /// marshal false it calls SendEvent directly on the calling thread and writes no log entry,
        /// so the caller decides the context in which the state machine is driven. Every _Sync
        /// method below has this shape.
        /// </summary>
        public void Modes_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }
        
        /// <summary>
        /// Sends "previous_album" to Modes. The view keeps no record of which album is shown, so
        /// each call sends a fresh event.
        /// </summary>
        public void Modes_previous_album()
        {
            Log.Info("Sending event Modes previous_album");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("previous_album")));
        }
        
        public void Modes_previous_album_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes previous_album");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("previous_album")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("previous_album"));
            }
        }
        
        /// <summary>
        /// Modes receives "show_static" here and "show_anim" through Modes_show_anim. Whatever
        /// transitions these cause is defined in the Modes state machine, not in this class.
        /// </summary>
        public void Modes_show_static()
        {
            Log.Info("Sending event Modes show_static");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
        }
        
        public void Modes_show_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_static");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
            }
        }
        
        /// <summary>
        /// Counterpart of Modes_previous_album, sending "next_album"; nothing here limits how many
        /// times it may be sent.
        /// </summary>
        public void Modes_next_album()
        {
            Log.Info("Sending event Modes next_album");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("next_album")));
        }
        
        public void Modes_next_album_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes next_album");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("next_album")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("next_album"));
            }
        }
        
        public void Modes_show_anim()
        {
            Log.Info("Sending event Modes show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
        }
        
        public void Modes_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim"));
            }
        }
        
        /// <summary>
        /// Sends to _blackoutJoker's own state machine rather than to Modes.
        /// </summary>
        public void blackoutJoker_blackout_show()
        {
            Log.Info("Sending event blackoutJoker blackout_show");
            ContextMarshaller.MarshalAsync(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
        }
        
        public void blackoutJoker_blackout_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutJoker blackout_show");
                ContextMarshaller.Marshal(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
            }
            else
            {
                _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
            }
        }
        
        /// <summary>
        /// Sends "blackout_off" to the same state machine as blackoutJoker_blackout_show; the class
        /// keeps no flag recording whether a blackout is showing.
        /// </summary>
        public void blackoutJoker_blackout_off()
        {
            Log.Info("Sending event blackoutJoker blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }
        
        public void blackoutJoker_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutJoker blackout_off");
                ContextMarshaller.Marshal(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }
        
        
        
        /// <summary>
        /// Event names such as "hide" and "up" recur across albumBackBtn, back and next. Each
        /// sender fixes its target node, so the same string reaches a different state machine in
        /// each method.
        /// </summary>
        public void albumBackBtn_hide()
        {
            Log.Info("Sending event albumBackBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void albumBackBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event albumBackBtn hide");
                ContextMarshaller.Marshal(Game, () => _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void albumBackBtn_up()
        {
            Log.Info("Sending event albumBackBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void albumBackBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event albumBackBtn up");
                ContextMarshaller.Marshal(Game, () => _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Starting and stopping sound are also albumBackBtn state-machine events; nothing here
        /// pairs a play_sound call with a later stop_sound.
        /// </summary>
        public void albumBackBtn_play_sound()
        {
            Log.Info("Sending event albumBackBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        
        public void albumBackBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event albumBackBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        
        public void albumBackBtn_stop_sound()
        {
            Log.Info("Sending event albumBackBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        
        public void albumBackBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event albumBackBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _albumBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
        
        
        /// <summary>
        /// back offers "hide", "dis" and "up" senders, the same set as next.
        /// </summary>
        public void back_hide()
        {
            Log.Info("Sending event back hide");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void back_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back hide");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sends the literal "dis"; the string must match the event name in the back node's state
        /// machine exactly.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void back_up()
        {
            Log.Info("Sending event back up");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        
        /// <summary>
        /// The next senders mirror the back senders and differ only in their target node.
        /// </summary>
        public void next_hide()
        {
            Log.Info("Sending event next hide");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void next_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next hide");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        
        
        /// <summary>
        /// IndicatorCheckboxStates is driven as a single node: btn_hide and btn_12 go to the
        /// parent, and no sender targets an individual checkbox.
        /// </summary>
        public void IndicatorCheckboxStates_btn_hide()
        {
            Log.Info("Sending event IndicatorCheckboxStates btn_hide");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorCheckboxStates.StateMachine.SendEvent(new ParamEvent<string>("btn_hide")));
        }
        
        public void IndicatorCheckboxStates_btn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event IndicatorCheckboxStates btn_hide");
                ContextMarshaller.Marshal(Game, () => _indicatorCheckboxStates.StateMachine.SendEvent(new ParamEvent<string>("btn_hide")));
            }
            else
            {
                _indicatorCheckboxStates.StateMachine.SendEvent(new ParamEvent<string>("btn_hide"));
            }
        }
        
        /// <summary>
        /// Sends the literal "btn_12" to the parent. The name is passed as written and is not built
        /// from any checkbox index.
        /// </summary>
        public void IndicatorCheckboxStates_btn_12()
        {
            Log.Info("Sending event IndicatorCheckboxStates btn_12");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorCheckboxStates.StateMachine.SendEvent(new ParamEvent<string>("btn_12")));
        }
        
        public void IndicatorCheckboxStates_btn_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event IndicatorCheckboxStates btn_12");
                ContextMarshaller.Marshal(Game, () => _indicatorCheckboxStates.StateMachine.SendEvent(new ParamEvent<string>("btn_12")));
            }
            else
            {
                _indicatorCheckboxStates.StateMachine.SendEvent(new ParamEvent<string>("btn_12"));
            }
        }
        
        /// <summary>
        /// Raised from _albumBackBtn.Clicked. It logs and forwards to albumBackBtnClicked, where
        /// ?.Invoke makes a click with no subscribers a no-op. An override that skips base stops
        /// the public event from firing. The remaining handlers follow the same shape for their own
        /// control.
        /// </summary>
        protected virtual void OnalbumBackBtnClicked() 
        {
            Log.Info("albumBackBtnClicked");
            albumBackBtnClicked?.Invoke();
        }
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
        /// <summary>
        /// Checkbox handlers report only that a click happened. Any checked state stays on the
        /// CheckBoxNode itself, reachable through CheckboxIndicator_11 and its siblings.
        /// </summary>
        protected virtual void OncheckboxIndicator_11Clicked() 
        {
            Log.Info("checkboxIndicator_11Clicked");
            checkboxIndicator_11Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_10Clicked() 
        {
            Log.Info("checkboxIndicator_10Clicked");
            checkboxIndicator_10Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_9Clicked() 
        {
            Log.Info("checkboxIndicator_9Clicked");
            checkboxIndicator_9Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_8Clicked() 
        {
            Log.Info("checkboxIndicator_8Clicked");
            checkboxIndicator_8Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_7Clicked() 
        {
            Log.Info("checkboxIndicator_7Clicked");
            checkboxIndicator_7Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_6Clicked() 
        {
            Log.Info("checkboxIndicator_6Clicked");
            checkboxIndicator_6Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_5Clicked() 
        {
            Log.Info("checkboxIndicator_5Clicked");
            checkboxIndicator_5Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_4Clicked() 
        {
            Log.Info("checkboxIndicator_4Clicked");
            checkboxIndicator_4Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_3Clicked() 
        {
            Log.Info("checkboxIndicator_3Clicked");
            checkboxIndicator_3Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_2Clicked() 
        {
            Log.Info("checkboxIndicator_2Clicked");
            checkboxIndicator_2Clicked?.Invoke();
        }
        protected virtual void OncheckboxIndicator_1Clicked() 
        {
            Log.Info("checkboxIndicator_1Clicked");
            checkboxIndicator_1Clicked?.Invoke();
        }
        /// <summary>
        /// Last of the handlers; the index in each name ties it to the field, event and Dispose
        /// removal with the same number.
        /// </summary>
        protected virtual void OncheckboxIndicator_0Clicked() 
        {
            Log.Info("checkboxIndicator_0Clicked");
            checkboxIndicator_0Clicked?.Invoke();
        }

        /// <summary>
        /// Detaches every Clicked handler before base.Dispose, so the controls no longer call back
        /// into this view. The null guards matter when construction stopped at a failed lookup and
        /// left later fields unset. Handlers are removed in the order they were added. The public
        /// events keep their subscribers, since nothing here clears them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_albumBackBtn != null) _albumBackBtn.Clicked -= OnalbumBackBtnClicked;
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;
            if (_checkboxIndicator_11 != null) _checkboxIndicator_11.Clicked -= OncheckboxIndicator_11Clicked;
            if (_checkboxIndicator_10 != null) _checkboxIndicator_10.Clicked -= OncheckboxIndicator_10Clicked;
            if (_checkboxIndicator_9 != null) _checkboxIndicator_9.Clicked -= OncheckboxIndicator_9Clicked;
            if (_checkboxIndicator_8 != null) _checkboxIndicator_8.Clicked -= OncheckboxIndicator_8Clicked;
            if (_checkboxIndicator_7 != null) _checkboxIndicator_7.Clicked -= OncheckboxIndicator_7Clicked;
            if (_checkboxIndicator_6 != null) _checkboxIndicator_6.Clicked -= OncheckboxIndicator_6Clicked;
            if (_checkboxIndicator_5 != null) _checkboxIndicator_5.Clicked -= OncheckboxIndicator_5Clicked;
            if (_checkboxIndicator_4 != null) _checkboxIndicator_4.Clicked -= OncheckboxIndicator_4Clicked;
            if (_checkboxIndicator_3 != null) _checkboxIndicator_3.Clicked -= OncheckboxIndicator_3Clicked;
            if (_checkboxIndicator_2 != null) _checkboxIndicator_2.Clicked -= OncheckboxIndicator_2Clicked;
            if (_checkboxIndicator_1 != null) _checkboxIndicator_1.Clicked -= OncheckboxIndicator_1Clicked;
            if (_checkboxIndicator_0 != null) _checkboxIndicator_0.Clicked -= OncheckboxIndicator_0Clicked;
            base.Dispose(disposing);
        }
    }
}
