/*
 * Wraps a ready-made scene subtree as a view node, finds the named descendants it drives, and
 * switches their states by sending fixed string events to each one's state machine. The
 * constructor takes Game, ContentManager and the bounding rectangle from the root, adds the root
 * as a child, and then resolves the descendants. A missing descendant throws
 * ViewVerificationException, so construction finishes only with every lookup field set. Each event
 * has two entry points: one through ContextMarshaller.MarshalAsync, and a _Sync one that uses
 * ContextMarshaller.Marshal or, when passed false, sends directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	/// <summary>
	/// Meant as a base for a view subclass; the fields are protected so derived code can reach the
	/// nodes directly as well as through the read-only properties.
	/// </summary>
	public class AlbumHlItemsalbum_hl_packs_gWheels_itemViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// The subtree given to the constructor, which is also this node's child once construction
		/// succeeds.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _type;
		/// <summary>
		/// Looked up under _type rather than the root; it is the only text node here and no event
		/// method targets it.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _packsCount;
		protected Pulse.Scene.Node _forceWild;
		protected Pulse.Scene.Node _rank;
		
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Type { get { return _type; } }
		public Pulse.Scene.BitmapTextNode PacksCount { get { return _packsCount; } }
		public Pulse.Scene.Node ForceWild { get { return _forceWild; } }
		public Pulse.Scene.Node Rank { get { return _rank; } }

		/// <summary>
		/// The base arguments are read from root before the body runs, so a null root throws
		/// NullReferenceException before anything is logged.
		/// </summary>
		public AlbumHlItemsalbum_hl_packs_gWheels_itemViewBase(Pulse.Scene.Node root):
			base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copying the rectangle makes the wrapper report the same extent as the content it
			// holds.
			BoundingRect = root.BoundingRect;

			// The root is attached before the lookups, so InitializeComponent works on a subtree
			// already parented to this node.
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
		/// Resolves breadth-first by name in a fixed order: type from the root, then packsCount,
		/// forceWild and rank searched from type. If type is absent the method throws before the
		/// other three are tried, and each message names the field that failed.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			
			_root = root;
			_type = _root.BfSearch<Pulse.Scene.Node>("type");
			if (_type == null) { throw new ViewVerificationException("Can not find field _type"); }


			_packsCount = _type.BfSearch<Pulse.Scene.BitmapTextNode>("packsCount");
			if (_packsCount == null) { throw new ViewVerificationException("Can not find field _packsCount"); }


			_forceWild = _type.BfSearch<Pulse.Scene.Node>("forceWild");
			if (_forceWild == null) { throw new ViewVerificationException("Can not find field _forceWild"); }


			_rank = _type.BfSearch<Pulse.Scene.Node>("rank");
			if (_rank == null) { throw new ViewVerificationException("Can not find field _rank"); }

		}

		/// <summary>
		/// The log line is written in the caller's context before the send is handed to
		/// MarshalAsync together with the Game.
		/// </summary>
		public void type_JOKER_CARD()
		{
			Log.Info("Sending event type JOKER_CARD");
			ContextMarshaller.MarshalAsync (Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
		}

		/// <summary>
		/// With marshal true it logs and sends through Marshal; with false it skips both the log
		/// and the marshaller and calls the state machine from whatever thread invoked it.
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
		/// The type node receives only two event strings from this class: JOKER_CARD and PACK.
		/// </summary>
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
		/// forceWild takes the strings "true" and "false" rather than a bool, so a caller holding a
		/// flag must pick one of these two methods.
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
		/// The rank methods, listed as 3, 2, 5, 4, 1, cover each digit from 1 to 5 once as a
		/// string; no method sends any other rank.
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
		/// Static and readonly, so it is set before the first instance is built and shared by all
		/// instances.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_gWheels_itemViewBase");
	}
}
