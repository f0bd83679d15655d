/*
 * Wraps a scene subtree as a view with two buttons, a text node and a rank node, and lets callers
 * drive their state machines. The constructor adopts the given root as a child and copies its
 * bounding rect. It then finds four named descendants with BfSearch, throwing
 * ViewVerificationException if any is missing. Clicks on the two buttons go through protected
 * virtual handlers to public events, and Dispose detaches those handlers. Each remaining public
 * method sends one fixed string event to the rank node or the close button, either through
 * ContextMarshaller or directly on the calling thread.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public class WordsItemsInboxDailyCompensationViewBase : Node
    {
        /// <summary>
        /// Set only in InitializeComponent; once the constructor returns, all five fields are
        /// non-null, because any missing lookup throws first.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _bagsCount;
        protected ButtonNode _okBtn;
        protected Node _rank;
        protected ButtonNode _closeBtn;

        public Node SceneRoot => _root;
        public BitmapTextNode BagsCount => _bagsCount;
        public ButtonNode OkBtn => _okBtn;
        public Node Rank => _rank;
        public ButtonNode CloseBtn => _closeBtn;

        /// <summary>
        /// Game and ContentManager come from root, so root must not be null.
        /// </summary>
        public WordsItemsInboxDailyCompensationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            // The view's bounds are copied once from root; later changes to root's bounds are not
            // mirrored.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups run after AddChild, so root is already a child when a failed lookup throws.
            InitializeComponent(root);
        }

        /// <summary>
        /// Raised only by OnOkBtnClicked and OnCloseBtnClicked, which run when the matching
        /// button's Clicked fires.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize), null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize), null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in order bagsCount, OkBtn, rank, CloseBtn, and the first one missing throws,
        /// so later fields stay null. The Clicked handlers are attached only after all four are
        /// found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _bagsCount = _root.BfSearch<BitmapTextNode>(@"bagsCount");
            if (_bagsCount == null) throw new ViewVerificationException("Can not find field _bagsCount");
            _okBtn = _root.BfSearch<ButtonNode>(@"OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _rank = _root.BfSearch<Node>(@"rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");
            _closeBtn = _root.BfSearch<ButtonNode>(@"CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn.Clicked += new Action(OnOkBtnClicked);
            _closeBtn.Clicked += new Action(OnCloseBtnClicked);
        }

        /// <summary>
        /// The five rank methods differ only in the event string, "1" to "5". For example, rank_3
        /// hands a lambda to MarshalAsync with Game, and that lambda sends
        /// ParamEvent&lt;string&gt;("3") to the rank node's state machine.
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3", null);
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")));
        }

        /// <summary>
        /// With marshal true (the default), this logs and uses ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false, it sends on the calling thread and logs nothing.
        /// </summary>
        public void rank_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 3", null);
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
            }
        }

        public void rank_2()
        {
            Log.Info("Sending event rank 2", null);
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")));
        }

        public void rank_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 2", null);
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
            }
        }

        public void rank_5()
        {
            Log.Info("Sending event rank 5", null);
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("5")));
        }

        public void rank_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 5", null);
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("5")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("5"));
            }
        }

        public void rank_4()
        {
            Log.Info("Sending event rank 4", null);
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4")));
        }

        public void rank_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 4", null);
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4"));
            }
        }

        public void rank_1()
        {
            Log.Info("Sending event rank 1", null);
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")));
        }

        public void rank_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 1", null);
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
            }
        }

        /// <summary>
        /// The close button methods follow the same pattern as the rank ones, with the strings
        /// "click_sound_play", "click_sound_default", "hide" and "up" sent to _closeBtn's state
        /// machine.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// As with the rank Sync methods, passing false skips both the log line and
        /// ContextMarshaller.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide", null);
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up", null);
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up", null);
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The null check keeps a click with no subscribers from throwing NullReferenceException.
        /// An override that skips base stops OkBtnClicked from being raised.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked", null);
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern as OnOkBtnClicked, for CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked", null);
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose), null);
            // A new delegate over the same instance and method compares equal to the one added, so
            // this removes the handler attached in InitializeComponent. The null checks cover
            // fields left unset when a lookup threw.
            if (_okBtn != null) _okBtn.Clicked -= new Action(OnOkBtnClicked);
            if (_closeBtn != null) _closeBtn.Clicked -= new Action(OnCloseBtnClicked);
            // Handlers are detached before base.Dispose runs, so the button nodes no longer hold
            // this view's handlers during base cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// A static logger shared by every instance, named after this class and used by all of its
        /// Trace and Info calls.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(WordsItemsInboxDailyCompensationViewBase), null);
    }
}
