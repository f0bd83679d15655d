/*
 * Wraps a loaded tutorial scene. The constructor adds the root as a child, copies its bounds, and
 * finds two nodes by scene name, "PopupBounds" and "NextBtn"; it throws ViewVerificationException
 * if either is missing. Only the next button is wired for input: its Clicked is passed to the
 * public NextBtnClicked event and unhooked again in Dispose. The tutorial step methods send named
 * events to the root node's own state machine, while the click sound methods target the next
 * button's state machine. Each event has a marshalled form and a _Sync form, whose marshal flag
 * chooses between ContextMarshaller.Marshal and a direct call.
 */
namespace Solrivex.Features.Challenges.BaseViews
{
    using Pulse.Scene;
    using System;
    using System.Diagnostics;

    public class ChallengeTutorialViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Looked up only so it can be exposed through PopupBounds. No event or handler in this
        /// class touches it.
        /// </summary>
        protected Node _popupBounds;
        protected ButtonNode _nextBtn;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node PopupBounds
        {
            get { return _popupBounds; }
        }

        public ButtonNode NextBtn
        {
            get { return _nextBtn; }
        }

        public event System.Action NextBtnClicked;

        /// <summary>
        /// Reading root.Game for the base call means a null root fails with NullReferenceException
        /// before the constructor body runs.
        /// </summary>
        public ChallengeTutorialViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);

            // Lookups happen after AddChild, so a missing node makes the constructor throw after
            // the root is already attached.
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
        /// Nodes are found in order, PopupBounds first, so when both are missing the exception
        /// names _popupBounds. The click handler is attached only after both lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            {
                _popupBounds = _root.BfSearch<Node>("PopupBounds");
                if (_popupBounds == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _popupBounds");

            }

            {
                _nextBtn = _root.BfSearch<ButtonNode>("NextBtn");
                if (_nextBtn == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _nextBtn");

                _nextBtn.Clicked += OnNextBtnClicked;
            }
        }

        /// <summary>
        /// These events go to _root's state machine rather than to a child's. "tutorialEndBottom"
        /// is logged and then queued through ContextMarshaller.MarshalAsync.
        /// </summary>
        public void Root_tutorialEndBottom()
        {
            Log.Info("Sending event Root tutorialEndBottom");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialEndBottom")); });
        }

        /// <summary>
        /// With marshal true, the event goes through ContextMarshaller.Marshal with a log line.
        /// With false, it is sent on the calling thread with no log entry.
        /// </summary>
        public void Root_tutorialEndBottom_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tutorialEndBottom");
                Pulse.ContextMarshaller.Marshal(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialEndBottom")); });
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialEndBottom"));
            }
        }

        /// <summary>
        /// Sends "tutorialRules" to the root state machine. The _Sync form follows the same marshal
        /// rule.
        /// </summary>
        public void Root_tutorialRules()
        {
            Log.Info("Sending event Root tutorialRules");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialRules")); });
        }

        public void Root_tutorialRules_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tutorialRules");
                Pulse.ContextMarshaller.Marshal(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialRules")); });
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialRules"));
            }
        }

        /// <summary>
        /// Sends "tutorialEnd", which is a separate event name from "tutorialEndBottom".
        /// </summary>
        public void Root_tutorialEnd()
        {
            Log.Info("Sending event Root tutorialEnd");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialEnd")); });
        }

        public void Root_tutorialEnd_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tutorialEnd");
                Pulse.ContextMarshaller.Marshal(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialEnd")); });
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialEnd"));
            }
        }

        /// <summary>
        /// Sends "tutorialNote" to the root state machine, with the same marshalled and _Sync pair
        /// as the other steps.
        /// </summary>
        public void Root_tutorialNote()
        {
            Log.Info("Sending event Root tutorialNote");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialNote")); });
        }

        public void Root_tutorialNote_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tutorialNote");
                Pulse.ContextMarshaller.Marshal(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialNote")); });
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialNote"));
            }
        }

        /// <summary>
        /// Sends "tutorialStart". Nothing in this class enforces an order among the tutorial
        /// events, so callers choose the sequence.
        /// </summary>
        public void Root_tutorialStart()
        {
            Log.Info("Sending event Root tutorialStart");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialStart")); });
        }

        public void Root_tutorialStart_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tutorialStart");
                Pulse.ContextMarshaller.Marshal(Game, () => { _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialStart")); });
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialStart"));
            }
        }

        /// <summary>
        /// The click sound events target _nextBtn, not the root.
        /// </summary>
        public void NextBtn_click_sound_play()
        {
            Log.Info("Sending event NextBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")); });
        }

        public void NextBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NextBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => { _nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the next button's state machine.
        /// </summary>
        public void NextBtn_click_sound_default()
        {
            Log.Info("Sending event NextBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")); });
        }

        public void NextBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NextBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => { _nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Logs and raises NextBtnClicked when a handler is attached. Overrides must call the base
        /// method for subscribers to be notified.
        /// </summary>
        protected virtual void OnNextBtnClicked() { Log.Info("NextBtnClicked"); if (NextBtnClicked != null) { NextBtnClicked(); } }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Removes the handler added in InitializeComponent. PopupBounds has no handler, so
            // nothing else needs undoing.
            if (_nextBtn != null)
                _nextBtn.Clicked -= OnNextBtnClicked;

            base.Dispose(disposing);
        }

        /// <summary>
        /// One logger per class, shared by all instances.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChallengeTutorialViewBase");
    }
}
