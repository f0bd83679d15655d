using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Shared;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	/// <summary>
	/// Wraps the given scene root as its only child and looks up named nodes once at construction,
	/// so a missing node fails here rather than at the first event.
	/// </summary>
	public class WordsItemswords_hl_bags_compensation_itemViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _bagsCount;
		protected Node _rank;
		/// <summary>
		/// Gets the node tree
		/// </summary>
		public Node SceneRoot { get{ return _root; } }
		/// <summary>
		/// Node "bagsCount" part of component "item"
		/// </summary>
		public BitmapTextNode BagsCount { get{ return _bagsCount; } }
		/// <summary>
		/// Node "rank" part of component "comp_images"
		/// </summary>
		public Node Rank { get{ return _rank; } }
		/// <summary>
		/// Builds an instance of the WordsItemswords_hl_bags_compensation_itemViewBase class
		/// </summary>
		public WordsItemswords_hl_bags_compensation_itemViewBase(Node root) :
			base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Bounds are copied from the root before it is attached, so this wrapper reports the
			// same area as the scene it holds.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Runs last, after the root is attached; if a named node is missing, the
			// ViewVerificationException leaves the constructor and no instance is returned.
			InitializeComponent(root);
		}
		/// <summary>
		/// Initializes any node structure. The structure should be initialized before using GetGraph or LoadGraph
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// De-allocates the node structure. Is invoked after a successful call to GetGraph.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		/// <summary>
		/// Initializes the component
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_bagsCount = _root.BfSearch<BitmapTextNode>("bagsCount");
			if (_bagsCount == null)
				throw new ViewVerificationException("Can not find field _bagsCount");
			_rank = _root.BfSearch<Node>("rank");
			if (_rank == null)
				throw new ViewVerificationException("Can not find field _rank");
		}
		/// <summary>
		/// Simulates pressing of rank[3] showing
		/// </summary>
		public void rank_3()
		{
			Log.Info("Sending event rank 3");
			// Queued onto the game context without waiting, so the event may not have been handled
			// when this method returns.
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}
		/// <summary>
		/// Simulates pressing of rank[3] showing synchroniously
		/// </summary>
		public void rank_3_Sync(bool marshal = true)
		{
			// With marshal true the call is passed through the game context and the state change
			// is applied before returning.
			if (marshal)
			{
				Log.Info("Sending event rank 3");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
			{
				// Sends the event on the calling thread with no marshalling and no log line; only
				// for callers already on the game context.
				_rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
		}
		/// <summary>
		/// Simulates pressing of rank[2] showing
		/// </summary>
		public void rank_2()
		{
			Log.Info("Sending event rank 2");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}
		/// <summary>
		/// Simulates pressing of rank[2] showing synchroniously
		/// </summary>
		public void rank_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 2");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
		}
		/// <summary>
		/// Simulates pressing of rank[5] showing
		/// </summary>
		public void rank_5()
		{
			Log.Info("Sending event rank 5");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
		}
		/// <summary>
		/// Simulates pressing of rank[5] showing synchroniously
		/// </summary>
		public void rank_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 5");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
			}
		}
		/// <summary>
		/// Simulates pressing of rank[4] showing
		/// </summary>
		public void rank_4()
		{
			Log.Info("Sending event rank 4");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
		}
		/// <summary>
		/// Simulates pressing of rank[4] showing synchroniously
		/// </summary>
		public void rank_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 4");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
			}
		}
		/// <summary>
		/// Simulates pressing of rank[1] showing
		/// </summary>
		public void rank_1()
		{
			Log.Info("Sending event rank 1");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}
		/// <summary>
		/// Simulates pressing of rank[1] showing synchroniously
		/// </summary>
		public void rank_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 1");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
		}
		/// <summary>
		/// The logger name matches the class name so trace and info lines can be filtered per view.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_compensation_itemViewBase");
	}
}
