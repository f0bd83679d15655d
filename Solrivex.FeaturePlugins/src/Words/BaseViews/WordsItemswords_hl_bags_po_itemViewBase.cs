/*
 * Wraps a loaded scene node as a view with three named parts found under the root at construction:
 * the bagsCount text node and two state-machine nodes, textItemStates and rank. Any missing part
 * throws ViewVerificationException, so a scene must contain all three. textItemStates takes the
 * events text_off and main_text_on, and rank takes the strings 1 to 5. Every event has a method
 * that queues it through ContextMarshaller.MarshalAsync and a _Sync twin that uses
 * ContextMarshaller.Marshal or, with marshal false, calls SendEvent directly. No method here sends
 * to both nodes.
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
	public class WordsItemswords_hl_bags_po_itemViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _bagsCount;
		protected Node _textItemStates;
		protected Node _rank;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public BitmapTextNode BagsCount
		{
			get { return _bagsCount; }
		}

		public Node TextItemStates
		{
			get { return _textItemStates; }
		}

		public Node Rank
		{
			get { return _rank; }
		}

		/// <summary>
		/// root must be non-null because the base constructor reads its Game and ContentManager.
		/// </summary>
		public WordsItemswords_hl_bags_po_itemViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			// Attached before InitializeComponent, so a lookup failure leaves root already
			// parented to this node.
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
		/// Lookups run in the order bagsCount, textItemStates, rank, and stop at the first missing
		/// one, so the exception names only that field.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_bagsCount = _root.BfSearch<BitmapTextNode>("bagsCount");
			if (_bagsCount == null)
				throw new ViewVerificationException("Can not find field _bagsCount");
			_textItemStates = _root.BfSearch<Node>("textItemStates");
			if (_textItemStates == null)
				throw new ViewVerificationException("Can not find field _textItemStates");
			_rank = _root.BfSearch<Node>("rank");
			if (_rank == null)
				throw new ViewVerificationException("Can not find field _rank");
		}
		
		/// <summary>
		/// The event name is fixed inside the lambda, which also reads _textItemStates only when
		/// the marshalled call runs.
		/// </summary>
		public void textItemStates_text_off()
		{
			Log.Info("Sending event textItemStates text_off");

			ContextMarshaller.MarshalAsync(Game, ()=>_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
		}
		
		/// <summary>
		/// With marshal false the send happens immediately on the calling thread and nothing is
		/// logged.
		/// </summary>
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textItemStates text_off");

				ContextMarshaller.Marshal(Game, ()=>_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
		}
		
		/// <summary>
		/// Differs from textItemStates_text_off only in the event string it sends.
		/// </summary>
		public void textItemStates_main_text_on()
		{
			Log.Info("Sending event textItemStates main_text_on");

			ContextMarshaller.MarshalAsync(Game, ()=>_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
		}
		
		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textItemStates main_text_on");

				ContextMarshaller.Marshal(Game, ()=>_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}
		
		/// <summary>
		/// Sends the string "3", not a number, as the ParamEvent&lt;string&gt; parameter.
		/// </summary>
		public void rank_3()
		{
			Log.Info("Sending event rank 3");

			ContextMarshaller.MarshalAsync(Game, ()=>_rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}
		
		/// <summary>
		/// Defaults to ContextMarshaller.Marshal. Pass false to call SendEvent directly, which also
		/// skips the Info log.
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
		/// One static logger for the class, named after it.
		/// </summary>
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_po_itemViewBase");
	}
}
