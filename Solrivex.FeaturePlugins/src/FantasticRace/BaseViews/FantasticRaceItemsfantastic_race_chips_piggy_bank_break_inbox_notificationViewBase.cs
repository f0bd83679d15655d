/*
 * Wraps a scene node and drives a node named Modes through string events. The constructor adopts
 * the root's bounding rectangle and adds the root as a child. It then resolves two Modes nodes by
 * breadth-first search, and construction fails with ViewVerificationException if either is absent.
 * Each event (hide, show, empty) has an asynchronous sender and a Sync sender. All of them target
 * RootModes, while ModesModes is only exposed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using reelengine;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRaceItemsfantastic_race_chips_piggy_bank_break_inbox_notificationViewBase : Node
	{
		#region Setup

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_piggy_bank_break_inbox_notificationViewBase");

		public Node SceneRoot { get { return _root; } }

		protected Node _root, _rootModes, _modesModes;

		public Node RootModes { get { return _rootModes; } }

		public Node ModesModes { get { return _modesModes; } }

		public FantasticRaceItemsfantastic_race_chips_piggy_bank_break_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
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

		#endregion
		#region Implementation

		/// <summary>
		/// The second lookup starts from the first match rather than from the root, so it finds a
		/// Modes node relative to the outer one, and the first lookup must succeed before the
		/// second can run.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_rootModes = _root.BfSearch<Node>("Modes");
			if (_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");

			_modesModes = _rootModes.BfSearch<Node>("Modes");
			if (_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");

		}




		/// <summary>
		/// Queues the event onto the Game's context through MarshalAsync and returns without
		/// waiting for the state machine to handle it.
		/// </summary>
		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal true the send goes through Marshal on the Game's context. With false the
		/// event is sent on the calling thread with no log line, so the caller decides which thread
		/// the state machine sees.
		/// </summary>
		public void RootModes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes hide");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}


		public void RootModes_show()
		{
			Log.Info("Sending event RootModes show");
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void RootModes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes show");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}


		public void RootModes_empty()
		{
			Log.Info("Sending event RootModes empty");
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void RootModes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes empty");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}



		#endregion
	}
}
