/*
 * Wraps a loaded scene subtree as a Node, finds four named parts in it, forwards the two buttons'
 * clicks as C# events, and offers methods that send fixed string events to the state machines of
 * the rank node and the close button. The constructor attaches the root and then looks the parts
 * up, so later members can assume all four fields are non-null on any instance whose constructor
 * returned. Each event has a queued method using MarshalAsync and a _Sync method that goes through
 * Marshal or, with marshal false, calls SendEvent directly. Dispose undoes the two click
 * subscriptions made at the end of the lookup.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    /// <summary>
    /// View over a scene subtree that must contain "bagsCount", "OkBtn", "rank" and "CloseBtn"; it
    /// has the same parts and behaviour as the daily compensation view, so a change to one usually
    /// belongs in both.
    /// </summary>
    public class WordsItemswords_hl_bags_autocompensation_inboxViewBase : Node
    {
        /// <summary>
        /// The root passed to the constructor. It is set before any lookup, so it is non-null even
        /// when a later lookup throws.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by the name "bagsCount". Nothing in this class writes to it, so callers set its
        /// text through BagsCount.
        /// </summary>
        protected BitmapTextNode _bagsCount;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Typed only as Node because the rank methods use nothing on it but its StateMachine.
        /// </summary>
        protected Node _rank;
        protected ButtonNode _closeBtn;

        public Node SceneRoot => _root;
        public BitmapTextNode BagsCount => _bagsCount;
        public ButtonNode OkBtn => _okBtn;
        public Node Rank => _rank;
        public ButtonNode CloseBtn => _closeBtn;

        /// <summary>
        /// The base call reads root.Game and root.ContentManager before any other line runs, so a
        /// null root fails there with a NullReferenceException.
        /// </summary>
        public WordsItemswords_hl_bags_autocompensation_inboxViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            // Copied before attaching the root so the wrapper takes the scene's size.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Throws ViewVerificationException on the first missing part; the root stays attached
            // as a child.
            InitializeComponent(root);
        }

        /// <summary>
        /// Raised synchronously from the button's Clicked handler on whichever thread raises it.
        /// </summary>
        public event Action OkBtnClicked;
        /// <summary>
        /// Works like OkBtnClicked but for the close button. With no subscribers, a click is only
        /// logged.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// Adds a trace log around the base lifecycle step. Finding the parts happens in the
        /// constructor, not here.
        /// </summary>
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
        /// Each lookup is checked right away, so the exception names the first missing part in the
        /// order bagsCount, OkBtn, rank, CloseBtn. The Clicked subscriptions are reached only after
        /// all four parts are found.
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
        /// Rank events are strings "1" to "5" sent to the rank node's state machine; MarshalAsync
        /// returns before the event is handled.
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3", null);
            // The lambda captures this and reads _rank when the queued call runs, not when rank_3
            // is called.
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")));
        }

        /// <summary>
        /// marshal false skips both logging and marshalling, so it is only for callers already on
        /// the game's context.
        /// </summary>
        public void rank_3_Sync(bool marshal = true)
        {
            // Example: calling rank_3_Sync() logs and hands the send of "3" to Marshal. Calling
            // rank_3_Sync(false) sends the same "3" at once with no log line.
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

        /// <summary>
        /// Identical to rank_3 except for the event string "2" and the log text.
        /// </summary>
        public void rank_2()
        {
            Log.Info("Sending event rank 2", null);
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")));
        }

        /// <summary>
        /// Same shape as rank_3_Sync, sending "2".
        /// </summary>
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

        /// <summary>
        /// Same as rank_3 with "5". The rank methods are not declared in numeric order.
        /// </summary>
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

        /// <summary>
        /// Same as rank_3 with "4".
        /// </summary>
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

        /// <summary>
        /// No method takes the rank as a parameter. Each of the five values has its own pair of
        /// methods, so a new value needs a new pair.
        /// </summary>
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
        /// Close-button events use the string names "click_sound_play", "click_sound_default",
        /// "hide" and "up", which the scene's state machine must recognise.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play", null);
            // Targets _closeBtn's state machine, not _rank's, so these events go to the button
            // node itself.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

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

        /// <summary>
        /// Same queued pattern, sending "click_sound_default" to the close button.
        /// </summary>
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

        /// <summary>
        /// This only posts "hide" to the button's state machine. The class itself does not change
        /// the button's visibility or remove it from the tree.
        /// </summary>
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

        /// <summary>
        /// Same queued pattern, sending "up" to the close button.
        /// </summary>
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
        /// Overrides must call the base to keep OkBtnClicked raised.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            // The click is logged even when OkBtnClicked has no subscribers.
            Log.Info("OkBtnClicked", null);
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Same contract as OnOkBtnClicked: an override must call this base for CloseBtnClicked to
        /// be raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked", null);
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the click handlers first; the null guards allow disposal after a constructor
        /// that failed partway.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose), null);
            // Removal works with a fresh delegate because delegates compare by target and method.
            if (_okBtn != null) _okBtn.Clicked -= new Action(OnOkBtnClicked);
            // Guarded separately from _okBtn, since a failed lookup can leave one button set and
            // the other null.
            if (_closeBtn != null) _closeBtn.Clicked -= new Action(OnCloseBtnClicked);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Static fields are set before first use, so Log is ready when the constructor's first
        /// Log.Trace runs.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(WordsItemswords_hl_bags_autocompensation_inboxViewBase), null);
    }
}
