/*
 * Wraps a scene subtree as a tooltip view node. At construction it copies the root's bounds,
 * adopts the root as a child and resolves named nodes, then exposes them and sends fixed string
 * events to their state machines. "type" is found from the root, while "forceWild", "packsCount"
 * and "rank" are all searched from "type", so they have to be its descendants. The node set and
 * event methods match the pack item view, but the lookup order differs: forceWild is checked
 * before packsCount.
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
	public class AlbumHlItemsalbum_hl_packs_pp_tooltipViewBase : Node
	{
		/// <summary>
		/// Static and shared by all instances; it takes Trace lines for lifecycle and Info lines
		/// for each marshalled event send.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_pp_tooltipViewBase");

		protected Node _root;
		
		protected Node _type;

		
		protected Node _forceWild;

		
		/// <summary>
		/// Resolved after _forceWild, so when both are missing the exception names _forceWild.
		/// </summary>
		protected BitmapTextNode _packsCount;

		
		protected Node _rank;

		
		public Node SceneRoot { get { return _root; } }
		
		public Node Type { get { return _type; } }

		public Node ForceWild { get { return _forceWild; } }

		public BitmapTextNode PacksCount { get { return _packsCount; } }

		public Node Rank { get { return _rank; } }


		/// <summary>
		/// BoundingRect is copied from root before the root becomes a child. If a lookup fails, the
		/// exception leaves the constructor and no instance is produced.
		/// </summary>
		public AlbumHlItemsalbum_hl_packs_pp_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			this.AddChild(root);
			
			InitializeComponent(root);
		}

		// Framework methods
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
		/// _type must be resolved before the others, since they are searched from _type rather than
		/// _root. Each check throws ViewVerificationException with the field name and stops at the
		/// first miss: with only "rank" missing, the first three fields are set and the constructor
		/// still throws.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_type = _root.BfSearch<Node>("type");
			if (_type == null) throw new ViewVerificationException("Can not find field _type");
			
			_forceWild = _type.BfSearch<Node>("forceWild");
			if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");

			_packsCount = _type.BfSearch<BitmapTextNode>("packsCount");
			if (_packsCount == null) throw new ViewVerificationException ("Can not find field _packsCount");

			_rank = _type.BfSearch<Node>("rank");
			if (_rank == null) throw new ViewVerificationException("Can not find field _rank");

			
		}


		/// <summary>
		/// Queued via ContextMarshaller.MarshalAsync. The log line is written before the send, and
		/// the lambda reads _type only when it executes.
		/// </summary>
		public void type_JOKER_CARD()
		{
			Log.Info("Sending event type JOKER_CARD");
			ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
		}

		/// <summary>
		/// With marshal left true, ContextMarshaller.Marshal performs the send and an Info line is
		/// logged. With false, the event goes straight to _type.StateMachine on the current thread
		/// and nothing is logged.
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
		/// forceWild events carry the strings "true" and "false"; the state machine receives text,
		/// not a bool.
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
		/// The five rank values travel as one-character strings, and each value has an async method
		/// and a _Sync method.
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
		/// As with every _Sync method here, omitting the argument marshals; only an explicit false
		/// bypasses ContextMarshaller.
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
