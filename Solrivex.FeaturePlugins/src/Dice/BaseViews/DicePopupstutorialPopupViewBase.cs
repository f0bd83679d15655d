/*
 * Wraps a loaded scene node as a popup view that drives named states on two of its descendants and
 * reports OK-button clicks. The constructor adopts the given root as a child, copies its bounds,
 * and finds a "Modes" node and an "okBtn" button beneath it, throwing ViewVerificationException if
 * either is missing. The popup_hide, popup_show and popup_empty events go to the Modes state
 * machine, and sound_play and sound_stop go to the button's. Each event has a method that passes
 * the send to ContextMarshaller.MarshalAsync and a _Sync variant that uses Marshal, or sends
 * directly when marshal is false. Clicks flow from the button's Clicked through the overridable
 * OnokBtnClicked to the public okBtnClicked event until Dispose unhooks the handler.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DicePopupstutorialPopupViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor, which this view adds as its own child, so
        /// SceneRoot returns that same node.
        /// </summary>
        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        protected Node _modes;

        public Node Modes
        {
            get { return _modes; }
        }

        protected ButtonNode _okBtn;

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        /// <summary>
        /// Raised from OnokBtnClicked after every click of the button found under Modes; if nothing
        /// subscribes, a click is only logged.
        /// </summary>
        public event System.Action okBtnClicked;


        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        public readonly string OkBtnName = "okBtn";
        /// <summary>
        /// Equals the length of Popup0Collection, 3; keep the two in step if an entry is added.
        /// </summary>
        public readonly int Popup0Count = 3;

        public static readonly string[] Popup0Collection =
        {
            "hide",
            "show",
            "empty"
        };

        /// <summary>
        /// Applying this format to a Popup0Collection entry gives the matching state string, e.g.
        /// "popup_{0}" with "show" gives "popup_show", which equals PopupShowState.
        /// </summary>
        public readonly string PopupFormat = "popup_{0}";
        public readonly int Sound0Count = 2;

        public static readonly string[] Sound0Collection =
        {
            "play",
            "stop"
        };

        public readonly string SoundFormat = "sound_{0}";
        public readonly string PopupHideState = "popup_hide";
        public readonly string PopupShowState = "popup_show";
        public readonly string PopupEmptyState = "popup_empty";
        public readonly string SoundPlayState = "sound_play";
        public readonly string SoundStopState = "sound_stop";

        /// <summary>
        /// Order matters: the root's bounds are copied and the root is attached before
        /// InitializeComponent searches it, and a failed search throws out of the constructor.
        /// </summary>
        public DicePopupstutorialPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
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
        /// Modes is searched for under the root and okBtn under Modes, so the button must sit
        /// inside Modes; the Clicked handler is attached only after both nodes are found.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _okBtn.Clicked += OnokBtnClicked;
        }

        public void Modes_popup_hide()
        {
            Log.Info("Sending event Modes popup_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide")));
        }

		/// <summary>
		/// With marshal true this goes through ContextMarshaller.Marshal rather than MarshalAsync;
		/// with false it sends on the calling thread and writes no log line.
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
        /// The sound events are sent to the button's own state machine, not to Modes.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

		public void okBtn_sound_play_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		    }
		    else
		    {
		        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
		    }
		}

        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		    }
		    else
		    {
		        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
		    }
		}

        /// <summary>
        /// Protected and virtual, so a subclass can replace or extend the click handling; the null
        /// check keeps a click with no subscribers from throwing.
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
        /// The null check covers a view whose construction stopped before _okBtn was set; the
        /// handler is removed before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Static, so it is initialised before the first constructor runs, which lets the
        /// constructor log even though the field is declared last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DicePopupstutorialPopupViewBase");
    }
}
