/*
 * Wraps a prebuilt scene node and, during construction, looks up two nested nodes named "Modes",
 * throwing ViewVerificationException if either is missing. Callers drive the outer node's state
 * machine with the hide, show and empty events. Each event has a method that goes through
 * ContextMarshaller.MarshalAsync and a _Sync method that goes through ContextMarshaller.Marshal,
 * or sends the event directly when marshal is false. The inner node is only exposed through
 * ModesModes, and no event method here uses it.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using Pulse.Utils;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_inbox_notificationViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_inbox_notificationViewBase");

		protected Node _root;
		protected Node _rootModes;
		protected Node _modesModes;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node RootModes
		{
			get { return _rootModes; }
		}

		public Node ModesModes
		{
			get { return _modesModes; }
		}

		public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;

			this.AddChild(root);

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
		/// The second lookup starts at _rootModes rather than at root. Because both checks throw, a
		/// successfully constructed instance starts with _rootModes and _modesModes both non-null,
		/// which the event methods rely on.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_rootModes = _root.BfSearch<Node>("Modes");
			if (_rootModes == null)
				throw new ViewVerificationException("Can not find field _rootModes");
			_modesModes = _rootModes.BfSearch<Node>("Modes");
			if (_modesModes == null)
				throw new ViewVerificationException("Can not find field _modesModes");
		}

		/// <summary>
		/// The lambda reads _rootModes when the marshaller runs it, not at the moment this method
		/// is called.
		/// </summary>
		public void RootModes_hide()
		{
			Log.Info("Sending event " + "RootModes hide");
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void RootModes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "RootModes hide");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// This branch neither logs nor goes through ContextMarshaller. The event is sent
				// on whatever thread calls the method.
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void RootModes_show()
		{
			Log.Info("Sending event " + "RootModes show");
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void RootModes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "RootModes show");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void RootModes_empty()
		{
			Log.Info("Sending event " + "RootModes empty");
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void RootModes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "RootModes empty");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		
	}
}
