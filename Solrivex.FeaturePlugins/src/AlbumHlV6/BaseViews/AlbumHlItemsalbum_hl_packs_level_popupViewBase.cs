/*
 * Wraps a scene subtree as a view node, resolves six named descendants, and switches three of them
 * by sending string events to their state machines. The constructor takes Game, ContentManager and
 * the bounding rectangle from the root, adds the root as a child, and then resolves the nodes,
 * throwing ViewVerificationException at the first one missing. A render-target node and a holder
 * beneath it are only exposed, never sent events. Each event goes through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal in the _Sync variants, or
 * directly when a _Sync call passes false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public class AlbumHlItemsalbum_hl_packs_level_popupViewBase : Pulse.Scene.Node
	{
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _type;
		protected Pulse.Scene.Node _forceWild;
		/// <summary>
		/// Requested from BfSearch with the RenderTargetOutputNode type argument, so only a node of
		/// that type satisfies the lookup.
		/// </summary>
		protected Pulse.Scene.RenderTargetOutputNode _cardRT;
		/// <summary>
		/// Searched from _cardRT rather than _type, so it must be reachable from the render-target
		/// node; no event targets it.
		/// </summary>
		protected Pulse.Scene.Node _cardHolder;
		protected Pulse.Scene.Node _rank;
		/// <summary>
		/// A text node with no event method; callers reach it through PacksCount.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _packsCount;
		
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Type { get { return _type; } }
		public Pulse.Scene.Node ForceWild { get { return _forceWild; } }
		public Pulse.Scene.RenderTargetOutputNode CardRT { get { return _cardRT; } }
		public Pulse.Scene.Node CardHolder { get { return _cardHolder; } }
		public Pulse.Scene.Node Rank { get { return _rank; } }
		public Pulse.Scene.BitmapTextNode PacksCount { get { return _packsCount; } }

		/// <summary>
		/// A null root throws NullReferenceException while the base arguments are computed, before
		/// any logging.
		/// </summary>
		public AlbumHlItemsalbum_hl_packs_level_popupViewBase(Pulse.Scene.Node root):
			base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			// The root is attached before InitializeComponent, so the lookups run on a subtree
			// already parented here.
			AddChild(root);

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
		/// Order is type, forceWild, cardRT, cardHolder, rank, packsCount; all but cardHolder
		/// search from type. If cardRT is missing, the method throws before cardHolder, rank and
		/// packsCount are tried, and the message names _cardRT.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			
			_root = root;
			_type = _root.BfSearch<Pulse.Scene.Node>("type");
			if (_type == null) { throw new ViewVerificationException("Can not find field _type"); }


			_forceWild = _type.BfSearch<Pulse.Scene.Node>("forceWild");
			if (_forceWild == null) { throw new ViewVerificationException("Can not find field _forceWild"); }


			_cardRT = _type.BfSearch<Pulse.Scene.RenderTargetOutputNode>("cardRT");
			if (_cardRT == null) { throw new ViewVerificationException("Can not find field _cardRT"); }


			_cardHolder = _cardRT.BfSearch<Pulse.Scene.Node>("cardHolder");
			if (_cardHolder == null) { throw new ViewVerificationException("Can not find field _cardHolder"); }


			_rank = _type.BfSearch<Pulse.Scene.Node>("rank");
			if (_rank == null) { throw new ViewVerificationException("Can not find field _rank"); }


			_packsCount = _type.BfSearch<Pulse.Scene.BitmapTextNode>("packsCount");
			if (_packsCount == null) { throw new ViewVerificationException("Can not find field _packsCount"); }

		}

		/// <summary>
		/// The type node receives three event strings from this class: JOKER_CARD, GUARANTEED and
		/// PACK.
		/// </summary>
		public void type_JOKER_CARD()
		{
			Log.Info("Sending event type JOKER_CARD");
			ContextMarshaller.MarshalAsync (Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
		}

		/// <summary>
		/// Passing false skips the log and the marshaller and calls the state machine from the
		/// calling thread.
		/// </summary>
		public void type_JOKER_CARD_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event type JOKER_CARD");
				ContextMarshaller.Marshal (Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
			}
			else
			{
				_type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
			}
		}

		/// <summary>
		/// The log line is written in the caller's context before the send is handed to
		/// MarshalAsync with the Game.
		/// </summary>
		public void type_GUARANTEED()
		{
			Log.Info("Sending event type GUARANTEED");
			ContextMarshaller.MarshalAsync (Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("GUARANTEED")));
		}

		public void type_GUARANTEED_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event type GUARANTEED");
				ContextMarshaller.Marshal (Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("GUARANTEED")));
			}
			else
			{
				_type.StateMachine.SendEvent(new ParamEvent<string>("GUARANTEED"));
			}
		}

		public void type_PACK()
		{
			Log.Info("Sending event type PACK");
			ContextMarshaller.MarshalAsync (Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
		}

		public void type_PACK_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event type PACK");
				ContextMarshaller.Marshal (Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
			}
			else
			{
				_type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
			}
		}

		/// <summary>
		/// forceWild takes the strings "true" and "false", so a caller holding a bool must choose
		/// between these two methods.
		/// </summary>
		public void forceWild_true()
		{
			Log.Info("Sending event forceWild true");
			ContextMarshaller.MarshalAsync (Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
		}

		public void forceWild_true_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event forceWild true");
				ContextMarshaller.Marshal (Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
			}
			else
			{
				_forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
			}
		}

		public void forceWild_false()
		{
			Log.Info("Sending event forceWild false");
			ContextMarshaller.MarshalAsync (Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
		}

		public void forceWild_false_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event forceWild false");
				ContextMarshaller.Marshal (Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
			}
			else
			{
				_forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
			}
		}

		/// <summary>
		/// The rank methods, listed as 3, 2, 5, 4, 1, send each digit from 1 to 5 once as a string;
		/// no other rank has a method.
		/// </summary>
		public void rank_3()
		{
			Log.Info("Sending event rank 3");
			ContextMarshaller.MarshalAsync (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}

		public void rank_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 3");
				ContextMarshaller.Marshal (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
		}

		public void rank_2()
		{
			Log.Info("Sending event rank 2");
			ContextMarshaller.MarshalAsync (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}

		public void rank_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 2");
				ContextMarshaller.Marshal (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
		}

		public void rank_5()
		{
			Log.Info("Sending event rank 5");
			ContextMarshaller.MarshalAsync (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
		}

		public void rank_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 5");
				ContextMarshaller.Marshal (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
			}
		}

		public void rank_4()
		{
			Log.Info("Sending event rank 4");
			ContextMarshaller.MarshalAsync (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
		}

		public void rank_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 4");
				ContextMarshaller.Marshal (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
			}
		}

		public void rank_1()
		{
			Log.Info("Sending event rank 1");
			ContextMarshaller.MarshalAsync (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}

		public void rank_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rank 1");
				ContextMarshaller.Marshal (Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
			{
				_rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
		}
		/// <summary>
		/// Static and readonly, so it is set before the first instance exists and shared by every
		/// instance.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_level_popupViewBase");
	}
}
