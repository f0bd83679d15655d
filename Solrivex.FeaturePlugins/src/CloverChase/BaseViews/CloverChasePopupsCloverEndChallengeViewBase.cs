/*
 * Wraps a scene subtree that holds the end-of-challenge popup. The constructor adopts that root as
 * a child, copies its bounds, and resolves the named controls up front, so a broken layout fails
 * on construction and not on first use. Callers drive the popup by sending string events to the
 * state machines of the Modes node and the share checkbox. Clicks from the checkbox and the main
 * button are re-raised as plain Action events for subclasses or owners. Dispose detaches those
 * click handlers before the base node is disposed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.CloverChase.BaseViews
{
    public class CloverChasePopupsCloverEndChallengeViewBase : Node
    {
        /// <summary>
        /// These are filled once by InitializeComponent and never reassigned here; subclasses can
        /// read them directly, and outside callers use the getter-only properties below.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _awesomeBtn;
        protected ProgressBarNode _btn_progress;
        protected BitmapTextNode _winTxt;
        protected BitmapTextNode _fsCount;

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public ButtonNode AwesomeBtn { get { return _awesomeBtn; } }
        public ProgressBarNode Btn_progress { get { return _btn_progress; } }
        public BitmapTextNode WinTxt { get { return _winTxt; } }
        public BitmapTextNode FsCount { get { return _fsCount; } }

        /// <summary>
        /// One static logger serves every instance, so its log lines are grouped under the class
        /// name and not under each popup.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CloverChasePopupsCloverEndChallengeViewBase");

        /// <summary>
        /// The base Node takes Game and ContentManager from the supplied root, so that root must
        /// already belong to a live scene. If any control is missing, InitializeComponent throws
        /// and construction fails.
        /// </summary>
        public CloverChasePopupsCloverEndChallengeViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Every lookup except the root's runs under _modes, and the progress bar is searched under
        /// _awesomeBtn, so it must sit inside that button. Each missing node throws
        /// ViewVerificationException naming the field. Handlers are attached only after all six
        /// lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _awesomeBtn = _modes.BfSearch<ButtonNode>("awesomeBtn");
            if (_awesomeBtn == null) throw new ViewVerificationException("Can not find field _awesomeBtn");
            _btn_progress = _awesomeBtn.BfSearch<ProgressBarNode>("btn_progress");
            if (_btn_progress == null) throw new ViewVerificationException("Can not find field _btn_progress");
            _winTxt = _modes.BfSearch<BitmapTextNode>("winTxt");
            if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
            _fsCount = _modes.BfSearch<BitmapTextNode>("fsCount");
            if (_fsCount == null) throw new ViewVerificationException("Can not find field _fsCount");

            _shareChb.Clicked += OnShareChbClicked;
            _awesomeBtn.Clicked += OnawesomeBtnClicked;
        }

        /// <summary>
        /// The event is handed to ContextMarshaller with the Game instead of being sent to _modes
        /// directly from the calling thread. The other plain event methods follow the same pattern.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Passing marshal as false sends the event at once on the calling thread and skips the log
        /// line. Use that only when the caller is already in the right context.
        /// </summary>
        public void Modes_hide_Sync(Boolean marshal = true)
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

        public void Modes_show_Sync(Boolean marshal = true)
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
        /// This targets the checkbox's own state machine, not the Modes node, so it can change
        /// independently of show and hide on the popup.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShareChb_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The click is only logged when nothing is subscribed, because the raiser checks for null
        /// before invoking.
        /// </summary>
        public event Action ShareChbClicked;

        /// <summary>
        /// Subclasses can override this to react to the click. Without calling base, they stop both
        /// the log line and the public event.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null)
            {
                ShareChbClicked.Invoke();
            }
        }
        public event Action awesomeBtnClicked;

        protected virtual void OnawesomeBtnClicked()
        {
            Log.Info("awesomeBtnClicked");
            if (awesomeBtnClicked != null)
            {
                awesomeBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// The null checks let Dispose run without throwing even when a control field was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_awesomeBtn != null) _awesomeBtn.Clicked -= OnawesomeBtnClicked;
            base.Dispose(disposing);
        }
    }
}
