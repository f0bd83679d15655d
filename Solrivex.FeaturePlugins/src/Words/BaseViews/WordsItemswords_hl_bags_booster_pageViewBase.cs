/*
 * Wraps a loaded scene subtree as a Node, requires two named parts in it, and offers methods that
 * send the strings "1" to "5" to the rank node's state machine. The constructor copies the root's
 * bounds, attaches the root, and then looks up the parts, throwing on the first one missing. Each
 * rank value has a queued method using MarshalAsync and a _Sync method that uses Marshal or, with
 * marshal false, sends directly. No event handlers are attached, so there is nothing to undo when
 * the view is disposed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    /// <summary>
    /// Display-only view needing "bagsCount" and "rank"; it has no buttons, so there are no click
    /// events and no Dispose override.
    /// </summary>
    public class WordsItemswords_hl_bags_booster_pageViewBase : Node
    {
        /// <summary>
        /// Set before the lookups, so it holds the root even if one of them throws.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Only looked up and exposed here. Nothing in this class changes its text.
        /// </summary>
        protected BitmapTextNode _bagsCount;
        protected Node _rank;

        public Node SceneRoot => _root;
        public BitmapTextNode BagsCount => _bagsCount;
        public Node Rank => _rank;

        /// <summary>
        /// A null root throws a NullReferenceException in the base call, which reads root.Game and
        /// root.ContentManager.
        /// </summary>
        public WordsItemswords_hl_bags_booster_pageViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            // The scene's bounds are taken before the root is attached as the only child.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Throws ViewVerificationException if either part is missing.
            InitializeComponent(root);
        }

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
        /// bagsCount is checked before rank, so when both are missing the message names _bagsCount.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _bagsCount = _root.BfSearch<BitmapTextNode>(@"bagsCount");
            if (_bagsCount == null) throw new ViewVerificationException("Can not find field _bagsCount");
            _rank = _root.BfSearch<Node>(@"rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");
        }

        /// <summary>
        /// Rank events "1" to "5" are queued with MarshalAsync; the method returns before the state
        /// machine reacts.
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3", null);
            // The lambda reads _rank when the queued call runs, through the captured this.
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")));
        }

        /// <summary>
        /// marshal true goes through Marshal; false sends directly without logging and needs the
        /// caller on the game's context.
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

        /// <summary>
        /// Identical to rank_3 apart from the string "2" and the log text.
        /// </summary>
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

        /// <summary>
        /// Same as rank_3 with "5".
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
        /// Same as rank_3 with "1". Each value has its own method pair, since none takes the rank
        /// as a parameter.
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
        /// Each instance logs under the class name, and the logger is ready before the
        /// constructor's first trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(WordsItemswords_hl_bags_booster_pageViewBase), null);
    }
}
