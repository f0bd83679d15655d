/*
 * Wraps a loaded scene subtree as a view node, resolves its named child nodes once at
 * construction, and exposes them together with one method pair per state-machine event. The
 * constructor copies the root's bounds, adds the root as a child, then finds "type" and searches
 * inside it for "packsCount", "forceWild" and "rank", so those three must sit beneath "type". Each
 * event method sends a ParamEvent<string> with a fixed value to the matching node's StateMachine,
 * either through ContextMarshaller or directly on the calling thread.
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
	public class AlbumHlItemsalbum_hl_packs_pp_itemViewBase : Node
	{
		/// <summary>
		/// Shared by every instance; lifecycle methods write Trace lines and event senders write
		/// Info lines.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_pp_itemViewBase");

		protected Node _root;
		
		protected Node _type;

		
		protected BitmapTextNode _packsCount;

		
		protected Node _forceWild;

		
		protected Node _rank;

		
		public Node SceneRoot { get { return _root; } }
		
		public Node Type { get { return _type; } }

		public BitmapTextNode PacksCount { get { return _packsCount; } }

		public Node ForceWild { get { return _forceWild; } }

		public Node Rank { get { return _rank; } }


		/// <summary>
		/// A null root fails in the base-call arguments, and any missing named node makes
		/// InitializeComponent throw, so the constructor never returns an instance with unset
		/// fields.
		/// </summary>
		public AlbumHlItemsalbum_hl_packs_pp_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Order matters: _type is resolved first because the other three lookups start from _type,
		/// not from _root. Each miss throws ViewVerificationException naming the field; for
		/// example, a scene lacking "forceWild" stops at that check and _rank is never looked up.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_type = _root.BfSearch<Node>("type");
			if (_type == null) throw new ViewVerificationException("Can not find field _type");
			
			_packsCount = _type.BfSearch<BitmapTextNode>("packsCount");
			if (_packsCount == null) throw new ViewVerificationException ("Can not find field _packsCount");

			_forceWild = _type.BfSearch<Node>("forceWild");
			if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");

			_rank = _type.BfSearch<Node>("rank");
			if (_rank == null) throw new ViewVerificationException("Can not find field _rank");

			
		}


		/// <summary>
		/// Hands the send to ContextMarshaller.MarshalAsync. The lambda reads _type when it runs,
		/// not when it is queued, so it targets whatever node the field holds at that point. The
		/// log line is written at call time.
		/// </summary>
		public void type_JOKER_CARD()
		{
			Log.Info("Sending event type JOKER_CARD");
			ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
		}

		/// <summary>
		/// marshal defaults to true and routes the send through ContextMarshaller.Marshal; passing
		/// false sends on the calling thread and skips the log line.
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
		/// The payload is the literal text "true" or "false", not a bool.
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
		/// Rank payloads are the digits "1" to "5" as strings, with one method pair per value.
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
		/// Like the other pairs, rank_1() hands the send to MarshalAsync, while rank_1_Sync(false)
		/// sends at once on the calling thread.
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
