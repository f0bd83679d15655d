/*
 * Wraps a loaded scene node as a view. The constructor copies its bounds, adds it as a child and
 * finds the named descendants rank and bagsCount, throwing ViewVerificationException if either is
 * missing. BagsCount is exposed for direct changes. Each rank_N method sends a ParamEvent<string>
 * holding its digit to the rank node's StateMachine, either queued via MarshalAsync or, in the
 * _Sync form, through Marshal or directly.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Utils;
using Solrivex.Common.View;
using Solrivex.Common;
using Pulse.Events;
using Solrivex.Shared.Utils;
using Solrivex.Common.Analytics;
using MetroLog;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class WordsItemswords_hl_bags_level_popupViewBase : Node
	{
		protected Node _root;
		protected Node _rank;
		protected BitmapTextNode _bagsCount;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Rank
		{
			get { return _rank; }
		}

		public BitmapTextNode BagsCount
		{
			get { return _bagsCount; }
		}

		/// <summary>
		/// root must not be null, because the base constructor call reads root.Game and
		/// root.ContentManager before this body runs.
		/// </summary>
		public WordsItemswords_hl_bags_level_popupViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copies root's rectangle so the wrapper reports the same bounds as the scene it
			// holds.
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// Runs after AddChild, so if a lookup fails it throws with root already attached to
			// this partly built node.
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
		/// _root is set first because both searches start from it. A null from BfSearch ends
		/// construction with an exception rather than leaving a field null.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_rank = _root.BfSearch<Node>("rank");
			if (_rank == null)
				throw new ViewVerificationException("Can not find field _rank");
			_bagsCount = _root.BfSearch<BitmapTextNode>("bagsCount");
			if (_bagsCount == null)
				throw new ViewVerificationException("Can not find field _bagsCount");
		}
		
		/// <summary>
		/// The lambda reads _rank when the marshalled call runs, not when it is queued.
		/// </summary>
		public void rank_3()
		{
			Log.Info("Sending event rank 3");

			ContextMarshaller.MarshalAsync(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}
		
		/// <summary>
		/// marshal defaults to true. Passing false skips both the ContextMarshaller and the log
		/// line, and calls SendEvent at once on the calling thread.
		/// </summary>
		public void rank_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 3");

				ContextMarshaller.Marshal(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
		}
		
		public void rank_2()
		{
			Log.Info("Sending event rank 2");

			ContextMarshaller.MarshalAsync(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}
		
		public void rank_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 2");

				ContextMarshaller.Marshal(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
		}
		
		public void rank_5()
		{
			Log.Info("Sending event rank 5");

			ContextMarshaller.MarshalAsync(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
		}
		
		public void rank_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 5");

				ContextMarshaller.Marshal(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
			}
		}
		
		public void rank_4()
		{
			Log.Info("Sending event rank 4");

			ContextMarshaller.MarshalAsync(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
		}
		
		public void rank_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 4");

				ContextMarshaller.Marshal(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
			}
		}
		
		public void rank_1()
		{
			Log.Info("Sending event rank 1");

			ContextMarshaller.MarshalAsync(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}
		
		public void rank_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 1");

				ContextMarshaller.Marshal(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
		}
		
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_level_popupViewBase");
	}
}
