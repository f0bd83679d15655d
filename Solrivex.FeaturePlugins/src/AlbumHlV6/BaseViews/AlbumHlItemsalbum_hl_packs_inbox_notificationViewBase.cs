/*
 * Wraps a scene subtree as a view node and drives two of its descendants by sending string events
 * to their state machines. The constructor takes Game, ContentManager and the bounding rectangle
 * from the root, adds the root as a child, then resolves nodes in a chain: a node named Modes from
 * the root, a second Modes from that first one, and rank from the second. Any missing node throws
 * ViewVerificationException. Events go through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal in the _Sync variants, or directly when a _Sync call passes false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public class AlbumHlItemsalbum_hl_packs_inbox_notificationViewBase : Pulse.Scene.Node
	{
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// First match for Modes, searched from the root; it receives the hide, show and empty
		/// events.
		/// </summary>
		protected Pulse.Scene.Node _rootModes;
		/// <summary>
		/// Second match for Modes, searched from _rootModes; no event targets it, it only anchors
		/// the rank lookup and is exposed through ModesModes.
		/// </summary>
		protected Pulse.Scene.Node _modesModes;
		protected Pulse.Scene.Node _rank;
		
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node RootModes { get { return _rootModes; } }
		public Pulse.Scene.Node ModesModes { get { return _modesModes; } }
		public Pulse.Scene.Node Rank { get { return _rank; } }

		/// <summary>
		/// Root's members are read for the base call, so a null root throws NullReferenceException
		/// before the trace line.
		/// </summary>
		public AlbumHlItemsalbum_hl_packs_inbox_notificationViewBase(Pulse.Scene.Node root):
			base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			// The root becomes this node's child before any lookup runs.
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
		/// Each search starts from the previous result, so a failure at any step throws before
		/// later steps run; for example a missing first Modes stops the method before rank is
		/// tried, and the message names _rootModes.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			
			_root = root;
			_rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_rootModes == null) { throw new ViewVerificationException("Can not find field _rootModes"); }


			_modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modesModes == null) { throw new ViewVerificationException("Can not find field _modesModes"); }


			_rank = _modesModes.BfSearch<Pulse.Scene.Node>("rank");
			if (_rank == null) { throw new ViewVerificationException("Can not find field _rank"); }

		}

		/// <summary>
		/// Logs in the caller's context, then hands the hide event to MarshalAsync; rank is not
		/// affected by any RootModes event.
		/// </summary>
		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			ContextMarshaller.MarshalAsync (Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Passing false skips the log and the marshaller and sends from the calling thread.
		/// </summary>
		public void RootModes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes hide");
				ContextMarshaller.Marshal (Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// RootModes receives three event strings from this class: hide, show and empty.
		/// </summary>
		public void RootModes_show()
		{
			Log.Info("Sending event RootModes show");
			ContextMarshaller.MarshalAsync (Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void RootModes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes show");
				ContextMarshaller.Marshal (Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void RootModes_empty()
		{
			Log.Info("Sending event RootModes empty");
			ContextMarshaller.MarshalAsync (Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void RootModes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes empty");
				ContextMarshaller.Marshal (Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// The rank methods send the digits 1 to 5 as strings, each once; no other rank value has a
		/// method.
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
		/// Static and readonly, so one logger is created before the first instance and shared by
		/// all of them.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_inbox_notificationViewBase");
	}
}
