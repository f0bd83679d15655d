/*
 * Wraps a loaded scene subtree for a popup that has a close button, back and next buttons and a
 * page node, all found under a child named "Modes". The constructor adopts the given root as its
 * own child, copies its bounds and looks up each named node, throwing ViewVerificationException if
 * any is missing. The public methods send fixed string events to the state machine of Modes or of
 * one button. They do this through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or directly. Button clicks reach the public events through
 * overridable handlers, and Dispose detaches those handlers.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Autofac;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// The protected node fields are assigned only by InitializeComponent during construction.
    /// Subclasses can replace the On…Clicked handlers to change what a click does.
    /// </summary>
    public class DicePopupsinfoPopupViewBase : Node
    {
        /// <summary>
        /// _root is the node passed to the constructor. The other fields are looked up under _modes
        /// rather than directly under _root.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _back;
        protected ButtonNode _next;
        protected Node _page;
        /// <summary>
        /// The getters return the cached fields, which are all non-null once the constructor
        /// returns, because any failed lookup throws instead.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public Node Modes
        {
            get
            {
                return _modes;
            }
        }
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        public ButtonNode Back
        {
            get
            {
                return _back;
            }
        }
        public ButtonNode Next
        {
            get
            {
                return _next;
            }
        }
        public Node Page
        {
            get
            {
                return _page;
            }
        }
        /// <summary>
        /// These events are raised by the On…Clicked handlers, and having no subscribers is
        /// allowed. Each handler checks for null and then invokes, so a click with no listeners
        /// only logs.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action backClicked;
        public event Action nextClicked;
        /// <summary>
        /// These name fields hold the same text as the literals in InitializeComponent, but the
        /// lookups use the literals. Changing a field here does not change which node is found.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        public readonly string CloseBtnName = "closeBtn";
        public readonly string BackName = "back";
        public readonly string NextName = "next";
        public readonly string PageName = "page";
        /// <summary>
        /// Each entry formatted with PopupFormat gives a popup event name; for example "hide"
        /// becomes "popup_hide", which equals PopupHideState. Popup0Count is a separate constant
        /// equal to the array length of 3, not computed from it.
        /// </summary>
        public static readonly String[] Popup0Collection = { "hide", "show", "empty" };
        public readonly int Popup0Count = 3;
        public readonly string PopupFormat = "popup_{0}";
        /// <summary>
        /// Formatted with SoundFormat, "play" gives "sound_play" and "stop" gives "sound_stop",
        /// matching SoundPlayState and SoundStopState. Sound0Count is fixed at 2.
        /// </summary>
        public static readonly String[] Sound0Collection = { "play", "stop" };
        public readonly int Sound0Count = 2;
        public readonly string SoundFormat = "sound_{0}";
        /// <summary>
        /// These strings equal the event names that the Modes_… and …_sound_… methods send as
        /// literals.
        /// </summary>
        public readonly string PopupHideState = "popup_hide";
        public readonly string PopupShowState = "popup_show";
        public readonly string PopupEmptyState = "popup_empty";
        public readonly string SoundPlayState = "sound_play";
        public readonly string SoundStopState = "sound_stop";
        /// <summary>
        /// "dis" and "up" are sent only to the back and next buttons, by back_dis, back_up,
        /// next_dis and next_up.
        /// </summary>
        public readonly string DisState = "dis";
        public readonly string UpState = "up";
        /// <summary>
        /// A single static logger is shared by every instance. It records trace lines for lifecycle
        /// steps and info lines for events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DicePopupsinfoPopupViewBase>();
        /// <summary>
        /// The base constructor takes Game and ContentManager from root, so root must be non-null.
        /// The bounds are copied and root is added as a child before the lookups run. If a lookup
        /// then throws, root has already been attached to this half-built node.
        /// </summary>
        public DicePopupsinfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// This only adds a trace line; all initialization work is done by the base class.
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
        /// Modes is searched for from the root, and the four other nodes are searched for within
        /// Modes. Click handlers are attached only after all five lookups succeed, so a
        /// construction that throws leaves no handler attached to any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null)
                throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null)
                throw new ViewVerificationException("Can not find field _next");
            _page = _modes.BfSearch<Node>("page");
            if (_page == null)
                throw new ViewVerificationException("Can not find field _page");
            _closeBtn.Clicked += OncloseBtnClicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
        }
        /// <summary>
        /// The send is wrapped in a lambda and passed with Game to MarshalAsync. The _modes field
        /// is read when that lambda runs, not when this method is called.
        /// </summary>
        public void Modes_popup_hide()
        {
            Log.Info("Sending event Modes popup_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide")));
        }
        /// <summary>
        /// When marshal is true, the send goes through ContextMarshaller.Marshal with Game. When it
        /// is false, SendEvent runs directly on the calling thread, and that branch writes no log
        /// line. The same pattern holds for every …_Sync method below.
        /// </summary>
        public void Modes_popup_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes popup_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
            }
        }
        /// <summary>
        /// This follows the same pattern as Modes_popup_hide, but sends "popup_show" to the Modes
        /// state machine.
        /// </summary>
        public void Modes_popup_show()
        {
            Log.Info("Sending event Modes popup_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show")));
        }
        public void Modes_popup_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes popup_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show"));
            }
        }
        /// <summary>
        /// This sends "popup_empty", the third entry of Popup0Collection, to Modes through
        /// MarshalAsync.
        /// </summary>
        public void Modes_popup_empty()
        {
            Log.Info("Sending event Modes popup_empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")));
        }
        public void Modes_popup_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes popup_empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty"));
            }
        }
        /// <summary>
        /// The sound events target the close button's own state machine, not Modes. The back and
        /// next buttons have matching pairs further below.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// "dis" is sent to the back button's state machine. The paired back_up method sends "up"
        /// to the same machine.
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
        /// The back button receives both sound events, as the close and next buttons do, each
        /// through its own state machine.
        /// </summary>
        public void back_sound_play()
        {
            Log.Info("Sending event back sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        public void back_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back sound_play");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        public void back_sound_stop()
        {
            Log.Info("Sending event back sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        public void back_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back sound_stop");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// The next button gets the same four events as the back button: dis, up, sound_play and
        /// sound_stop, each in an async and a _Sync form.
        /// </summary>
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
        public void next_sound_play()
        {
            Log.Info("Sending event next sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        public void next_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next sound_play");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        /// <summary>
        /// This is the last event sender; it sends "sound_stop" to the next button through
        /// MarshalAsync.
        /// </summary>
        public void next_sound_stop()
        {
            Log.Info("Sending event next sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        public void next_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next sound_stop");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// It runs on each Clicked of the close button. An override that does not call the base
        /// method stops the closeBtnClicked event from being raised.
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
        /// The back button's Clicked is forwarded here; the handler logs and then raises
        /// backClicked if it has subscribers.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (backClicked != null)
            {
                backClicked();
            }
        }
        /// <summary>
        /// The next button's Clicked is forwarded here; the handler logs and then raises
        /// nextClicked if it has subscribers.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if (nextClicked != null)
            {
                nextClicked();
            }
        }
        /// <summary>
        /// Each button handler is removed only if its field is non-null, so fields that were never
        /// resolved are skipped. The base Dispose runs last, after the handlers are detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_back != null)
                _back.Clicked -= OnbackClicked;
            if (_next != null)
                _next.Clicked -= OnnextClicked;
            base.Dispose(disposing);
        }
    }
}
