/*
 * Wraps a loaded scene node as a view holding a bagsCount text node and a rank node, both found by
 * name under the root at construction; a missing one throws ViewVerificationException. The rank
 * node is driven by the rank_N methods, which send the strings 1 to 5 as ParamEvent<string> values
 * to its StateMachine. Each is either queued through ContextMarshaller.MarshalAsync or, in the
 * _Sync variants, sent through ContextMarshaller.Marshal or by an immediate call.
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
	public class WordsItemswords_hl_bags_piggyViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _bagsCount;
		protected Node _rank;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public BitmapTextNode BagsCount
		{
			get { return _bagsCount; }
		}

		public Node Rank
		{
			get { return _rank; }
		}

		/// <summary>
		/// The base constructor dereferences root, so a null root fails before any logging.
		/// </summary>
		public WordsItemswords_hl_bags_piggyViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

			// Called after BoundingRect and AddChild, so root is already a child when the lookups
			// run and when they fail.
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
		/// bagsCount is checked before rank, so a scene lacking both reports the bagsCount error.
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
		/// _rank is read inside the lambda at the time the marshalled action executes, not at this
		/// call.
		/// </summary>
		public void rank_3()
		{
			Log.Info("Sending event rank 3");

			ContextMarshaller.MarshalAsync(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}
		
		/// <summary>
		/// The default, marshal true, uses ContextMarshaller.Marshal. False sends the event on the
		/// current thread without writing the Info log.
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
		
		/// <summary>
		/// Logger name matches the class name, shared by every instance through the static field.
		/// </summary>
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_piggyViewBase");
	}
}
