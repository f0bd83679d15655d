/*
 * Wraps a scene node tree for a chili-themed panel and gives callers named handles and commands
 * for it. The constructor adopts the given root, finds a fixed set of named descendants by
 * breadth-first search and exposes them as read-only properties. Each named state holder gets two
 * kinds of method that send a string event to its state machine: one passes the send to
 * ContextMarshaller.MarshalAsync, the other passes it to ContextMarshaller.Marshal or, on request,
 * sends it directly on the caller's thread. Clicks from the two buttons are re-raised as plain
 * Action events, and Dispose removes those button subscriptions. Each lookup starts from a node
 * found earlier, so a missing parent stops construction before its children are searched.
 */
namespace Solrivex.BaseViews.Panels.ChiliChase
{
    using System;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// The layout is fixed when the object is built: every field below is either filled or
    /// construction throws ViewVerificationException, so subclasses can use the fields without null
    /// checks once the constructor has returned.
    /// </summary>
    public class PanelsChiliChaseChiliChaseViewBase : Node
    {
        /// <summary>
        /// One shared logger for all instances, named after the class, used for lifecycle traces
        /// and for each event or click this view reports.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsChiliChaseChiliChaseViewBase");

        /// <summary>
        /// The root node passed to the constructor; it is both a child of this node and the
        /// starting point of every lookup in InitializeComponent.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// These fields are protected so subclasses can reach the nodes directly; apart from _root,
        /// each one is the first match of its name and type inside the node it was searched from.
        /// </summary>
        protected Node _popupStates;
        protected Node _modes;
        protected ButtonNode _infoBtn;
        protected ProgressBarNode _mildProgress;
        protected Node _mildProgressHolder;
        protected ProgressBarNode _mediumProgress;
        protected Node _mediumProgressHolder;
        protected ProgressBarNode _hotProgress;
        protected Node _hotProgressHolder;
        protected Node _chiliToast;
        protected Node _avatarStates;
        protected ButtonNode _okBtn;
        protected Node _tooltipTxt;

        /// <summary>
        /// Returns the adopted root rather than this wrapper node, so callers working with the
        /// scene graph get the node the layout was loaded into.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node PopupStates
        {
            get { return _popupStates; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        /// <summary>
        /// Each progress bar has a matching holder property; the holder is the node named "Holder"
        /// found under that particular bar, not under the panel as a whole.
        /// </summary>
        public ProgressBarNode MildProgress
        {
            get { return _mildProgress; }
        }

        public Node MildProgressHolder
        {
            get { return _mildProgressHolder; }
        }

        public ProgressBarNode MediumProgress
        {
            get { return _mediumProgress; }
        }

        public Node MediumProgressHolder
        {
            get { return _mediumProgressHolder; }
        }

        public ProgressBarNode HotProgress
        {
            get { return _hotProgress; }
        }

        public Node HotProgressHolder
        {
            get { return _hotProgressHolder; }
        }

        /// <summary>
        /// The toast node also scopes the lookups for the avatar states, the OK button and the
        /// tooltip text.
        /// </summary>
        public Node ChiliToast
        {
            get { return _chiliToast; }
        }

        public Node AvatarStates
        {
            get { return _avatarStates; }
        }

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        public Node TooltipTxt
        {
            get { return _tooltipTxt; }
        }

        /// <summary>
        /// Raised from the button click handlers below, on whatever thread the button raises
        /// Clicked; each is null until something subscribes, which the raising code checks for.
        /// </summary>
        public event Action InfoBtnClicked;
        public event Action OkBtnClicked;

        /// <summary>
        /// Game and ContentManager are taken from the root, so it must be non-null. BoundingRect is
        /// copied first, so this wrapper covers the same area as the root. The root is attached as
        /// a child, and only after that are its named descendants looked up and the button handlers
        /// wired.
        /// </summary>
        public PanelsChiliChaseChiliChaseViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line; all initialization work happens in the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line before deferring to the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Walks the tree from the top down and checks each result at once, so the first missing
        /// node throws an exception that names its field, and none of the nodes below it are
        /// searched. Lookups are scoped, with the toast contents searched under _chiliToast and
        /// each "Holder" under its own progress bar; scoping to each bar is what keeps the three
        /// holders apart. The click handlers are attached last, so a failed lookup leaves no
        /// subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _popupStates = _root.BfSearch<Node>("PopupStates");
            if (_popupStates == null) throw new ViewVerificationException("Can not find field _popupStates");
            _modes = _popupStates.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _infoBtn = _modes.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _mildProgress = _modes.BfSearch<ProgressBarNode>("mildProgress");
            if (_mildProgress == null) throw new ViewVerificationException("Can not find field _mildProgress");
            _mildProgressHolder = _mildProgress.BfSearch<Node>("Holder");
            if (_mildProgressHolder == null) throw new ViewVerificationException("Can not find field _mildProgressHolder");
            _mediumProgress = _modes.BfSearch<ProgressBarNode>("mediumProgress");
            if (_mediumProgress == null) throw new ViewVerificationException("Can not find field _mediumProgress");
            _mediumProgressHolder = _mediumProgress.BfSearch<Node>("Holder");
            if (_mediumProgressHolder == null) throw new ViewVerificationException("Can not find field _mediumProgressHolder");
            _hotProgress = _modes.BfSearch<ProgressBarNode>("hotProgress");
            if (_hotProgress == null) throw new ViewVerificationException("Can not find field _hotProgress");
            _hotProgressHolder = _hotProgress.BfSearch<Node>("Holder");
            if (_hotProgressHolder == null) throw new ViewVerificationException("Can not find field _hotProgressHolder");
            _chiliToast = _modes.BfSearch<Node>("chiliToast");
            if (_chiliToast == null) throw new ViewVerificationException("Can not find field _chiliToast");
            _avatarStates = _chiliToast.BfSearch<Node>("avatarStates");
            if (_avatarStates == null) throw new ViewVerificationException("Can not find field _avatarStates");
            _okBtn = _chiliToast.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _tooltipTxt = _chiliToast.BfSearch<Node>("tooltipTxt");
            if (_tooltipTxt == null) throw new ViewVerificationException("Can not find field _tooltipTxt");
            _infoBtn.Clicked += OnInfoBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// Returns without waiting for the event to be handled. As in every other event method
        /// here, the log line is written on the calling thread before the send is queued, so it can
        /// appear before the state machine reacts.
        /// </summary>
        public void PopupStates_hide_anim()
        {
            Log.Info("Sending event PopupStates hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// With marshal true (the default) the send goes through ContextMarshaller.Marshal. With
        /// marshal false the event is sent at once on the caller's thread and nothing is logged;
        /// this suits callers that are already on the game's context. Every _Sync method below
        /// follows this same pattern.
        /// </summary>
        public void PopupStates_hide_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PopupStates hide_anim");
                ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Sends "default" to the popup state machine. Whatever it changes is defined by that state
        /// machine, not by this code.
        /// </summary>
        public void PopupStates_default()
        {
            Log.Info("Sending event PopupStates default");
            ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void PopupStates_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PopupStates default");
                ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Same asynchronous send as the other popup methods, with the "show_anim" event.
        /// </summary>
        public void PopupStates_show_anim()
        {
            Log.Info("Sending event PopupStates show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
        }

        public void PopupStates_show_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PopupStates show_anim");
                ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new ParamEvent<string>("show_anim"));
            }
        }

        /// <summary>
        /// The Modes methods send one of six strings: mild, medium or hot, with or without "_dis".
        /// No method checks the current state first, so the order of calls and any validity rules
        /// are left to the caller and the state machine.
        /// </summary>
        public void Modes_medium()
        {
            Log.Info("Sending event Modes medium");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium")));
        }

        public void Modes_medium_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes medium");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("medium"));
            }
        }

        /// <summary>
        /// Sends "medium_dis", the disabled variant of the medium event sent by Modes_medium.
        /// </summary>
        public void Modes_medium_dis()
        {
            Log.Info("Sending event Modes medium_dis");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_dis")));
        }

        public void Modes_medium_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes medium_dis");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_dis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_dis"));
            }
        }

        public void Modes_mild_dis()
        {
            Log.Info("Sending event Modes mild_dis");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_dis")));
        }

        public void Modes_mild_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes mild_dis");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_dis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_dis"));
            }
        }

        public void Modes_hot()
        {
            Log.Info("Sending event Modes hot");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot")));
        }

        public void Modes_hot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes hot");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hot"));
            }
        }

        public void Modes_hot_dis()
        {
            Log.Info("Sending event Modes hot_dis");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_dis")));
        }

        public void Modes_hot_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes hot_dis");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_dis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_dis"));
            }
        }

        public void Modes_mild()
        {
            Log.Info("Sending event Modes mild");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild")));
        }

        public void Modes_mild_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes mild");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("mild"));
            }
        }

        /// <summary>
        /// These methods drive the state machine of the info button node itself, which is separate
        /// from the button's click handling wired up in InitializeComponent.
        /// </summary>
        public void InfoBtn_hide()
        {
            Log.Info("Sending event InfoBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void InfoBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event InfoBtn hide");
                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void InfoBtn_up()
        {
            Log.Info("Sending event InfoBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void InfoBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event InfoBtn up");
                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The toast has two pairs of events, tooltip_show/tooltip_hide and show/hide, plus empty;
        /// each is a separate string sent to the same state machine on _chiliToast.
        /// </summary>
        public void chiliToast_tooltip_hide()
        {
            Log.Info("Sending event chiliToast tooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }

        public void chiliToast_tooltip_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chiliToast tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        public void chiliToast_tooltip_show()
        {
            Log.Info("Sending event chiliToast tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

        public void chiliToast_tooltip_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chiliToast tooltip_show");
                ContextMarshaller.Marshal(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// Sends "hide" to the toast itself; the tooltip has its own "tooltip_hide" event above.
        /// </summary>
        public void chiliToast_hide()
        {
            Log.Info("Sending event chiliToast hide");
            ContextMarshaller.MarshalAsync(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void chiliToast_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chiliToast hide");
                ContextMarshaller.Marshal(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void chiliToast_show()
        {
            Log.Info("Sending event chiliToast show");
            ContextMarshaller.MarshalAsync(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void chiliToast_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chiliToast show");
                ContextMarshaller.Marshal(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "empty" to the toast state machine in the same way as the other toast events.
        /// </summary>
        public void chiliToast_empty()
        {
            Log.Info("Sending event chiliToast empty");
            ContextMarshaller.MarshalAsync(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void chiliToast_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chiliToast empty");
                ContextMarshaller.Marshal(Game, () => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// The avatar state machine takes the same mild, medium and hot names as Modes, but it is a
        /// separate machine, so changing one does not change the other.
        /// </summary>
        public void avatarStates_medium()
        {
            Log.Info("Sending event avatarStates medium");
            ContextMarshaller.MarshalAsync(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("medium")));
        }

        public void avatarStates_medium_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event avatarStates medium");
                ContextMarshaller.Marshal(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("medium")));
            }
            else
            {
                _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("medium"));
            }
        }

        public void avatarStates_hot()
        {
            Log.Info("Sending event avatarStates hot");
            ContextMarshaller.MarshalAsync(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("hot")));
        }

        public void avatarStates_hot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event avatarStates hot");
                ContextMarshaller.Marshal(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("hot")));
            }
            else
            {
                _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("hot"));
            }
        }

        public void avatarStates_mild()
        {
            Log.Info("Sending event avatarStates mild");
            ContextMarshaller.MarshalAsync(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("mild")));
        }

        public void avatarStates_mild_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event avatarStates mild");
                ContextMarshaller.Marshal(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("mild")));
            }
            else
            {
                _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("mild"));
            }
        }

        /// <summary>
        /// The tooltip text takes "minBet" or "maxBet" events; these methods send only the event
        /// name and pass no bet value.
        /// </summary>
        public void tooltipTxt_minBet()
        {
            Log.Info("Sending event tooltipTxt minBet");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipTxt.StateMachine.SendEvent(new ParamEvent<string>("minBet")));
        }

        public void tooltipTxt_minBet_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltipTxt minBet");
                ContextMarshaller.Marshal(Game, () => _tooltipTxt.StateMachine.SendEvent(new ParamEvent<string>("minBet")));
            }
            else
            {
                _tooltipTxt.StateMachine.SendEvent(new ParamEvent<string>("minBet"));
            }
        }

        public void tooltipTxt_maxBet()
        {
            Log.Info("Sending event tooltipTxt maxBet");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipTxt.StateMachine.SendEvent(new ParamEvent<string>("maxBet")));
        }

        public void tooltipTxt_maxBet_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltipTxt maxBet");
                ContextMarshaller.Marshal(Game, () => _tooltipTxt.StateMachine.SendEvent(new ParamEvent<string>("maxBet")));
            }
            else
            {
                _tooltipTxt.StateMachine.SendEvent(new ParamEvent<string>("maxBet"));
            }
        }

        /// <summary>
        /// Called for each Clicked event from the info button. It logs, then invokes InfoBtnClicked
        /// only if something is subscribed, so clicks with no listener are simply logged. Because
        /// it is virtual, an override that does not call the base method stops the public event
        /// from being raised.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if(InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Does the same for the OK button and the OkBtnClicked event.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if(OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Removes the handlers that InitializeComponent attached before the base class disposes,
        /// so the buttons no longer call back into this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks let Dispose run even if construction threw before the button fields
            // were assigned.
            if(_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }
    }
}
