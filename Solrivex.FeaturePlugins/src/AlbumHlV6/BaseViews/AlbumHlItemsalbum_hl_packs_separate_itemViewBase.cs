/*
 * Wraps a scene subtree as a view node with three named child nodes and one method pair per
 * state-machine event, without the packs-count text node that the other item views carry.
 * Construction copies the root's bounds, adds the root as a child, finds "type" from the root,
 * then finds "forceWild" and "rank" from "type", throwing if any is absent. Event methods send a
 * ParamEvent<string> with a fixed value either through ContextMarshaller or directly on the
 * calling thread.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Audio;
using Pulse.Events;
using Pulse.Input;
using Pulse.Platform;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features;
using Pulse;
using Autofac;
using MetroLog;

namespace  Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public class AlbumHlItemsalbum_hl_packs_separate_itemViewBase : Node
	{
		/// <summary>
		/// Per-class static logger shared by all instances; it takes Trace lines from the lifecycle
		/// overrides and Info lines from the event senders.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_separate_itemViewBase");

		protected Node _root;
		
		protected Node _type;

		
		protected Node _forceWild;

		
		/// <summary>
		/// Found beneath _type; it receives the rank events "1" to "5".
		/// </summary>
		protected Node _rank;

		
		public Node SceneRoot { get { return _root; } }
		
		public Node Type { get { return _type; } }

		public Node ForceWild { get { return _forceWild; } }

		public Node Rank { get { return _rank; } }


		/// <summary>
		/// Requires a non-null root, whose Game and ContentManager are read for the base
		/// constructor. Any lookup failure propagates out, so once the constructor returns, all
		/// three fields are set.
		/// </summary>
		public AlbumHlItemsalbum_hl_packs_separate_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			this.AddChild(root);
			
			InitializeComponent(root);
		}

		// Framework methods
		protected override void OnInitialize()
		{
			// Only logs and calls the base; the node lookups were already done in the constructor.
			Log.Trace("OnInitialize");
			base.OnInitialize();
			
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
			
		}


		/// <summary>
		/// Lookup order follows dependency: forceWild and rank are searched from _type, so _type is
		/// resolved first. A miss throws ViewVerificationException naming that field; for example,
		/// a scene lacking "type" fails before either child search runs.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_type = _root.BfSearch<Node>("type");
			if (_type == null) throw new ViewVerificationException("Can not find field _type");
			
			_forceWild = _type.BfSearch<Node>("forceWild");
			if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");

			_rank = _type.BfSearch<Node>("rank");
			if (_rank == null) throw new ViewVerificationException("Can not find field _rank");

			
		}


		/// <summary>
		/// Async form: ContextMarshaller.MarshalAsync runs the lambda, and the lambda reads _type
		/// at that point rather than at call time.
		/// </summary>
		public void type_JOKER_CARD()
		{
			Log.Info("Sending event type JOKER_CARD");
			ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
		}

		/// <summary>
		/// The default marshal true uses ContextMarshaller.Marshal with logging; false sends on the
		/// caller's thread without a log line.
		/// </summary>
		public void type_JOKER_CARD_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event type JOKER_CARD");
				ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
			}
			else
				_type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
		}
		public void type_PACK()
		{
			Log.Info("Sending event type PACK");
			ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
		}

		public void type_PACK_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event type PACK");
				ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
			}
			else
				_type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
		}
		/// <summary>
		/// The payload is the text "true"; forceWild_false sends "false".
		/// </summary>
		public void forceWild_true()
		{
			Log.Info("Sending event forceWild true");
			ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
		}

		public void forceWild_true_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event forceWild true");
				ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
			}
			else
				_forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
		}
		public void forceWild_false()
		{
			Log.Info("Sending event forceWild false");
			ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
		}

		public void forceWild_false_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event forceWild false");
				ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
			}
			else
				_forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
		}
		/// <summary>
		/// Each rank digit from 1 to 5 is sent as a string, with the methods in the order 3, 2, 5,
		/// 4, 1.
		/// </summary>
		public void rank_3()
		{
			Log.Info("Sending event rank 3");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}

		public void rank_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 3");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
		}
		public void rank_2()
		{
			Log.Info("Sending event rank 2");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}

		public void rank_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 2");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
		}
		public void rank_5()
		{
			Log.Info("Sending event rank 5");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
		}

		public void rank_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 5");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
		}
		public void rank_4()
		{
			Log.Info("Sending event rank 4");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
		}

		public void rank_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 4");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
		}
		public void rank_1()
		{
			Log.Info("Sending event rank 1");
			ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}

		/// <summary>
		/// Last _Sync method; as in every other _Sync method, marshal false takes the direct,
		/// unlogged path.
		/// </summary>
		public void rank_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 1");
				ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
		}
	}
}
