using System;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Words.BaseViews {
    /// <summary>
    /// Класс, в котором реализован стандартный функционал View.
    /// </summary>
    public class WordsItemswords_hl_bags_spinner_winnerViewBase : Node {
       
                
        // A reference to the `root` scene.
        protected Node _root;
                
        // Basic field for BitmapText `${game.assets.search("bagsCount")}`
        protected BitmapTextNode _bagsCount;
                
        // Basic field for Sprite `${game.assets.search("rank")}`
        protected Node _rank;
                
        /// <summary>
        /// The `root` scene.
        /// </summary>
        public Node SceneRoot {
            // Set once in the constructor and never reassigned.
            get { return _root; }
        }
                
        /// <summary>
        /// Field `${game.assets.search("bagsCount")}`. Type: BitmapText.
        /// </summary>
        public BitmapTextNode BagsCount {
            // Never null after construction, because the constructor throws if the node is
            // missing.
            get { return _bagsCount; }
        }
                
        /// <summary>
        /// Field `${game.assets.search("rank")}`. Type: Sprite.
        /// </summary>
        public Node Rank {
            // Never null after construction; the rank events below are sent to this node's state
            // machine.
            get { return _rank; }
        }

        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_spinner_winnerViewBase");

        
        /// <summary>
        /// Initializes a new instance of the <see cref="Solrivex.FeaturePlugins.Words.BaseViews.WordsItemswords_hl_bags_spinner_winnerViewBase"/> class.
        /// </summary>
        public WordsItemswords_hl_bags_spinner_winnerViewBase(Node root): base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // The bounds are copied before the root is attached, so this view takes the root's
            // size.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Throws ViewVerificationException if either named child is missing.
            InitializeComponent(root);
        }
        
        #region Lifecycle methods
            
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
			base.OnInitialize();
		}
            
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
        #endregion // Lifecycle methods
        
        #region Children initialization

        /// <summary>
        /// Both children are searched from the root, so their order in the scene does not matter
        /// here.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;

            _bagsCount = _root.BfSearch<BitmapTextNode>("bagsCount");
			if (_bagsCount == null) {
				throw new ViewVerificationException("Can not find field _bagsCount");
			}
			
            _rank = _root.BfSearch<Node>("rank");
			if (_rank == null) {
				throw new ViewVerificationException("Can not find field _rank");
			}
			
		}

        #endregion // Children initialization
        #region Markup code

		// `markup-code.ts` serializer adds to scene's state groups of this method with epithets 3, 2, 5, 4, 1.

		public void rank_3()
		{
			// The event is queued onto the game context and this call returns without waiting for
			// it.
			Log.Info("Sending event rank 3");
			// The string "3" must match a state group name in the rank state machine.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("3"))));
		}

		// `Sync` method sends event synchronously without marshalling, if called with the parameter false.
		public void rank_3_Sync(bool marshal = true)
		{
			// With marshal false the event is sent on the calling thread without logging, so the
			// caller must already be on the game context.
			if (marshal)
			{
				Log.Info("Sending event rank 3");
				// Marshal runs the send on the game context before this call returns, unlike
				// MarshalAsync.
				Pulse.ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("3"))));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>(("3")));
			}
		}

		// `markup-code.ts` serializer adds to scene's state groups of this method with epithets 3, 2, 5, 4, 1.

		public void rank_2()
		{
			Log.Info("Sending event rank 2");
			// The string "2" must match a state group name in the rank state machine.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("2"))));
		}

		// `Sync` method sends event synchronously without marshalling, if called with the parameter false.
		public void rank_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 2");
				Pulse.ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("2"))));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>(("2")));
			}
		}

		// `markup-code.ts` serializer adds to scene's state groups of this method with epithets 3, 2, 5, 4, 1.

		public void rank_5()
		{
			Log.Info("Sending event rank 5");
			// The string "5" must match a state group name in the rank state machine.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("5"))));
		}

		// `Sync` method sends event synchronously without marshalling, if called with the parameter false.
		public void rank_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 5");
				Pulse.ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("5"))));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>(("5")));
			}
		}

		// `markup-code.ts` serializer adds to scene's state groups of this method with epithets 3, 2, 5, 4, 1.

		public void rank_4()
		{
			Log.Info("Sending event rank 4");
			// The string "4" must match a state group name in the rank state machine.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("4"))));
		}

		// `Sync` method sends event synchronously without marshalling, if called with the parameter false.
		public void rank_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 4");
				Pulse.ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("4"))));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>(("4")));
			}
		}

		// `markup-code.ts` serializer adds to scene's state groups of this method with epithets 3, 2, 5, 4, 1.

		public void rank_1()
		{
			Log.Info("Sending event rank 1");
			// The string "1" must match a state group name in the rank state machine.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("1"))));
		}

		// `Sync` method sends event synchronously without marshalling, if called with the parameter false.
		public void rank_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 1");
				Pulse.ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>(("1"))));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>(("1")));
			}
		}

        #endregion // Markup code

    } // class WordsItemswords_hl_bags_spinner_winnerViewBase
} // namespace Solrivex.FeaturePlugins.Words.BaseViews
