/*
 * Wraps a caller-supplied scene subtree and finds two nodes named "Modes", searching for the
 * second one starting from the first. The hide, show and empty methods each send their matching
 * string to the first node's state machine. Each comes in a form that uses
 * ContextMarshaller.MarshalAsync and a _Sync form that marshals or calls directly. Nothing here
 * subscribes to events, so no handler cleanup is needed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public class CIVItemscash_in_vegas_piggy_bank_break_inbox_notificationViewBase : Node
	{
		#region Fields
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _rootModes;
		protected Pulse.Scene.Node _modesModes;
		#endregion

		#region Properties
		public Pulse.Scene.Node SceneRoot
		{
			get { return _root; }
		}
		public Pulse.Scene.Node RootModes
		{
			get { return _rootModes; }
		}
		public Pulse.Scene.Node ModesModes
		{
			get { return _modesModes; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// The root is attached as a child before the lookups run, so a failed lookup leaves it
		/// already added.
		/// </summary>
		public CIVItemscash_in_vegas_piggy_bank_break_inbox_notificationViewBase (Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager) 
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		#endregion

		#region Methods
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
		/// A miss on the first lookup throws before the second one runs. _modesModes is searched
		/// for from _rootModes rather than from _root, so what it finds depends on where the first
		/// "Modes" node sits in the tree.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
			_modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
		}

		/// <summary>
		/// The lambda reads _rootModes when it runs, not when it is queued, so the send uses
		/// whatever that field holds at that moment.
		/// </summary>
		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// marshal defaults to true. Passing false skips both the log line and ContextMarshaller,
		/// and calls SendEvent immediately on the calling thread.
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

		#region Event Handling
		
		#endregion

		#region Misc

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_piggy_bank_break_inbox_notificationViewBase", null);
		#endregion
	}
}
