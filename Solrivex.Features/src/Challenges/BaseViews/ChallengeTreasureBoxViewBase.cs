/*
 * Wraps a loaded treasure box scene. The constructor adds the given root as a child, copies its
 * bounds, and finds the node named "TreasureBoxBtn"; if that node is missing it throws
 * ViewVerificationException. The button's Clicked is passed through OnTreasureBoxBtnClicked to the
 * public TreasureBoxBtnClicked event, and Dispose removes that handler again. The other public
 * methods each send one named ParamEvent<string> to the button's state machine. They do so either
 * through Pulse.ContextMarshaller or, in the _Sync form with marshal set to false, directly on the
 * calling thread.
 */
namespace Solrivex.Features.Challenges.BaseViews
{
    using Pulse.Scene;
    using System;
    using System.Diagnostics;

    public class ChallengeTreasureBoxViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _treasureBoxBtn;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public ButtonNode TreasureBoxBtn
        {
            get { return _treasureBoxBtn; }
        }

        public event System.Action TreasureBoxBtnClicked;

        /// <summary>
        /// The base call reads root.Game, so a null root throws NullReferenceException before the
        /// constructor body runs. The wrapper shares the root's Game and ContentManager.
        /// </summary>
        public ChallengeTreasureBoxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);

            // This runs after AddChild, so a missing button makes the constructor throw after the
            // root is already attached as a child.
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
        /// Stores the root and finds the button by its scene name. The exception text names the
        /// field _treasureBoxBtn, not the scene name that was searched for.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            {
                _treasureBoxBtn = _root.BfSearch<ButtonNode>("TreasureBoxBtn");
                if (_treasureBoxBtn == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _treasureBoxBtn");

                _treasureBoxBtn.Clicked += OnTreasureBoxBtnClicked;
            }
        }

        /// <summary>
        /// Logs on the calling thread, then hands a lambda that sends "anim" to
        /// ContextMarshaller.MarshalAsync.
        /// </summary>
        public void TreasureBoxBtn_anim()
        {
            Log.Info("Sending event TreasureBoxBtn anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")); });
        }

        /// <summary>
        /// With marshal true, the "anim" event goes through ContextMarshaller.Marshal after
        /// logging. With marshal false, it is sent straight to the button's state machine on the
        /// calling thread and nothing is logged.
        /// </summary>
        public void TreasureBoxBtn_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TreasureBoxBtn anim");
                Pulse.ContextMarshaller.Marshal(Game, () => { _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")); });
            }
            else
            {
                _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Follows the same pattern as the "anim" pair, but sends "up" to the button's state
        /// machine.
        /// </summary>
        public void TreasureBoxBtn_up()
        {
            Log.Info("Sending event TreasureBoxBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); });
        }

        public void TreasureBoxBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TreasureBoxBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => { _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); });
            }
            else
            {
                _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play". The _Sync form below follows the same marshal rule as
        /// TreasureBoxBtn_anim_Sync.
        /// </summary>
        public void TreasureBoxBtn_click_sound_play()
        {
            Log.Info("Sending event TreasureBoxBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")); });
        }

        public void TreasureBoxBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TreasureBoxBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => { _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the same state machine, with a matching _Sync form below.
        /// </summary>
        public void TreasureBoxBtn_click_sound_default()
        {
            Log.Info("Sending event TreasureBoxBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")); });
        }

        public void TreasureBoxBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TreasureBoxBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => { _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _treasureBoxBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Logs every click and raises TreasureBoxBtnClicked only when a handler is attached. An
        /// override that skips the base call stops the public event from firing.
        /// </summary>
        protected virtual void OnTreasureBoxBtnClicked() { Log.Info("TreasureBoxBtnClicked"); if (TreasureBoxBtnClicked != null) { TreasureBoxBtnClicked(); } }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Unhooks the handler added in InitializeComponent, so the button no longer calls into
            // this view after disposal.
            if (_treasureBoxBtn != null)
                _treasureBoxBtn.Clicked -= OnTreasureBoxBtnClicked;

            base.Dispose(disposing);
        }

        /// <summary>
        /// One logger per class, named after the class and shared by all instances.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChallengeTreasureBoxViewBase");
    }
}
