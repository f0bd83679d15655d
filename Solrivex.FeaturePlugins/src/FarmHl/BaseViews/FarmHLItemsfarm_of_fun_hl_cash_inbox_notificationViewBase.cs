/*
 * Wraps a loaded scene node and drives the state machine of the node found under "Modes" with
 * hide, show and empty events. The constructor copies the bounding rect and adds the root as a
 * child. It then resolves two nodes with the key "Modes", the first from the root and the second
 * from the first, and throws ViewVerificationException when either is missing. Each event has a
 * plain method that passes the send to ContextMarshaller.MarshalAsync. It also has a _Sync method
 * that uses ContextMarshaller.Marshal or, when marshal is false, sends directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	public class FarmHLItemsfarm_of_fun_hl_cash_inbox_notificationViewBase : Node
	{

		#region Constants
		#endregion

		#region Private members
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLItemsfarm_of_fun_hl_cash_inbox_notificationViewBase));

		#endregion

		#region Public properties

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
		#endregion

		#region Private node members
		protected Node _root;
		/// <summary>
		/// Receives every event sent from this class; non-null after construction.
		/// </summary>
		protected Node _rootModes;
		/// <summary>
		/// Searched from _rootModes rather than _root, so it needs the first lookup to succeed; no
		/// event method here targets it.
		/// </summary>
		protected Node _modesModes;


		#endregion


		/// <summary>
		/// root must not be null, since its Game and ContentManager are read for the base
		/// constructor.
		/// </summary>
		public FarmHLItemsfarm_of_fun_hl_cash_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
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



		/// <summary>
		/// Initializes all controls on descendant of the Node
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
		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			// The lambda reads _rootModes when ContextMarshaller invokes it, not when this method
			// is called, and builds a new ParamEvent each time.
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));

		}

		/// <summary>
		/// marshal defaults to true; with false the event goes to the state machine on the calling
		/// thread and nothing is logged.
		/// </summary>
		public void RootModes_hide_Sync(bool marshal = true)
		{
			if(marshal)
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
			if(marshal)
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
			if(marshal)
			{
				Log.Info("Sending event RootModes empty");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

	}
}
