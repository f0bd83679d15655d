/*
 * Wraps a prebuilt scene subtree as a leaderboard reward popup view. The constructor adopts the
 * given root node, resolves named child nodes under it, and wires the OK button's click to a
 * public event. Each show, hide, place and button-state method sends a fixed string event to the
 * StateMachine of one resolved node. That send is either handed to ContextMarshaller with Game or,
 * in the _Sync form with marshal false, made directly. All lookups must succeed during
 * construction, and the properties then expose the resolved nodes read-only.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Pulse.Events;
using Pulse;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsContestPopupsHrrLeaderBoardRewardViewBase : Node
    {
        /// <summary>
        /// One static logger shared by all instances and named after the class; Trace marks
        /// lifecycle steps and Info marks sent events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsContestPopupsHrrLeaderBoardRewardViewBase");

        /// <summary>
        /// Set once in InitializeComponent; later methods rely on these being non-null because a
        /// failed lookup throws before the constructor returns.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected BitmapTextNode _prizeTxt;
        protected Node _popupType;
        protected Node _userAvatar;
        protected ButtonNode _okBtn;
        protected Node _btnStates;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public BitmapTextNode PrizeTxt
        {
            get { return _prizeTxt; }
        }
        public Node PopupType
        {
            get { return _popupType; }
        }
        public Node UserAvatar
        {
            get { return _userAvatar; }
        }
        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }
        public Node BtnStates
        {
            get { return _btnStates; }
        }
       
        /// <summary>
        /// Raised from OnokBtnClicked each time _okBtn reports Clicked; with no subscribers a click
        /// is only logged.
        /// </summary>
        public event Action okBtnClicked;

        /// <summary>
        /// BoundingRect is copied from root and root is attached as a child before the lookups run,
        /// so if a lookup throws, root has already been added to this node.
        /// </summary>
        public PopupsContestPopupsHrrLeaderBoardRewardViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before calling base; all setup happens in the constructor, not
        /// here.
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
        /// The lookups are nested, so their order matters: prizeTxt, popupType and okBtn are
        /// searched beneath _modes, UserAvatar beneath _popupType and btnStates beneath _okBtn, so
        /// each parent must be found first. A null result throws ViewVerificationException naming
        /// the field. The click handler is attached only after all six lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeTxt == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _prizeTxt");
            _popupType = _modes.BfSearch<Node>("popupType");
            if (_popupType == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _popupType");
            _userAvatar = _popupType.BfSearch<Node>("UserAvatar");
            if (_userAvatar == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _userAvatar");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            _btnStates = _okBtn.BfSearch<Node>("btnStates");
            if (_btnStates == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _btnStates");
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Hands the "hide" send to ContextMarshaller.MarshalAsync with Game rather than calling
        /// SendEvent on the caller's stack; Modes_show follows the same pattern with "show".
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false SendEvent runs directly on the calling thread and no
        /// log line is written. Every other _Sync method uses the same split.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// The three popupType_place methods differ only in the event string sent to the
        /// StateMachine of _popupType: popupType_place_1, popupType_place_2 or popupType_place_3.
        /// </summary>
        public void popupType_popupType_place_2()
        {
            Log.Info("Sending event popupType popupType_place_2");
            ContextMarshaller.MarshalAsync(Game, () => _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_2")));
        }

        public void popupType_popupType_place_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupType popupType_place_2");
                ContextMarshaller.Marshal(Game, () => _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_2")));
            }
            else
            {
                _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_2"));
            }
        }

        public void popupType_popupType_place_3()
        {
            Log.Info("Sending event popupType popupType_place_3");
            ContextMarshaller.MarshalAsync(Game, () => _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_3")));
        }

        public void popupType_popupType_place_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupType popupType_place_3");
                ContextMarshaller.Marshal(Game, () => _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_3")));
            }
            else
            {
                _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_3"));
            }
        }

        public void popupType_popupType_place_1()
        {
            Log.Info("Sending event popupType popupType_place_1");
            ContextMarshaller.MarshalAsync(Game, () => _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_1")));
        }

        public void popupType_popupType_place_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupType popupType_place_1");
                ContextMarshaller.Marshal(Game, () => _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_1")));
            }
            else
            {
                _popupType.StateMachine.SendEvent(new ParamEvent<string>("popupType_place_1"));
            }
        }

        /// <summary>
        /// btnStates events go to the StateMachine of the node found under _okBtn, not to the
        /// button itself; only place_1 and place_2 have methods.
        /// </summary>
        public void btnStates_place_2()
        {
            Log.Info("Sending event btnStates place_2");
            ContextMarshaller.MarshalAsync(Game, () => _btnStates.StateMachine.SendEvent(new ParamEvent<string>("place_2")));
        }

        public void btnStates_place_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnStates place_2");
                ContextMarshaller.Marshal(Game, () => _btnStates.StateMachine.SendEvent(new ParamEvent<string>("place_2")));
            }
            else
            {
                _btnStates.StateMachine.SendEvent(new ParamEvent<string>("place_2"));
            }
        }

        public void btnStates_place_1()
        {
            Log.Info("Sending event btnStates place_1");
            ContextMarshaller.MarshalAsync(Game, () => _btnStates.StateMachine.SendEvent(new ParamEvent<string>("place_1")));
        }

        public void btnStates_place_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnStates place_1");
                ContextMarshaller.Marshal(Game, () => _btnStates.StateMachine.SendEvent(new ParamEvent<string>("place_1")));
            }
            else
            {
                _btnStates.StateMachine.SendEvent(new ParamEvent<string>("place_1"));
            }
        }

        /// <summary>
        /// Virtual so a subclass can react to the click; an override that skips the base call stops
        /// okBtnClicked from being raised. The null check avoids invoking an event that has no
        /// handlers.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the click handler before base disposal; the null check covers an _okBtn that
        /// was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
    }
}
