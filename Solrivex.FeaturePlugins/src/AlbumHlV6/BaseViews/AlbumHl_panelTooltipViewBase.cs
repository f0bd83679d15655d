/*
 * Wraps an already-loaded scene tree as a tooltip view. The constructor makes the given root its
 * child, copies the root's bounds and resolves three named nodes beneath it, failing construction
 * if any of them is missing. The public methods drive the tooltip by sending fixed string events
 * to a state machine: hide, show and empty go to the halloweenTooltip node, and text_0 and text_1
 * go to its halloweenTooltipStates child. Each event has two forms. One hands the send to
 * Game.MarshalAsync. The other hands it to Game.Marshal, or sends it directly when marshal is
 * false.
 */
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	using Solrivex.Common.UI;
	using Solrivex.Common.View;

	using Pulse;
	using Pulse.Components;
	using Pulse.Events;
	using Pulse.Scene;

	using MetroLog;

	public class AlbumHl_panelTooltipViewBase : Node 
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHl_panelTooltipViewBase");

		protected Node _root;
		protected Node _halloweenTooltip;
		protected Node _halloweenTooltipStates;
		protected ProgressBarNode _candyProgress;


		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node HalloweenTooltip
		{
			get { return _halloweenTooltip; }
		}

		public Node HalloweenTooltipStates
		{
			get { return _halloweenTooltipStates; }
		}

		public ProgressBarNode CandyProgress
		{
			get { return _candyProgress; }
		}


		/// <summary>
		/// The bounds are copied and root is attached before the named nodes are looked up. A
		/// failed lookup throws out of this constructor, so no partly resolved view is ever
		/// returned.
		/// </summary>
		public AlbumHl_panelTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Each search starts from the node found in the step before, so the order matters:
		/// halloweenTooltipStates must lie under halloweenTooltip, and candyProgress must lie under
		/// halloweenTooltipStates. Any null result throws ViewVerificationException naming the
		/// field that could not be filled.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_halloweenTooltip = _root.BfSearch<Node>("halloweenTooltip");
			if (_halloweenTooltip == null) throw new ViewVerificationException("Can not find field _halloweenTooltip");
			_halloweenTooltipStates = _halloweenTooltip.BfSearch<Node>("halloweenTooltipStates");
			if (_halloweenTooltipStates == null) throw new ViewVerificationException("Can not find field _halloweenTooltipStates");
			_candyProgress = _halloweenTooltipStates.BfSearch<ProgressBarNode>("candyProgress");
			if (_candyProgress == null) throw new ViewVerificationException("Can not find field _candyProgress");
		}



	public void halloweenTooltip_hide()
	{
		Log.Info("Sending event halloweenTooltip hide");
		Game.MarshalAsync(() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
	}

	/// <summary>
	/// With marshal true this logs and sends through Game.Marshal. With marshal false it skips the
	/// log and sends the event straight to the state machine on whatever thread calls it.
	/// </summary>
	public void halloweenTooltip_hide_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event halloweenTooltip hide");
			Game.Marshal(() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		else
		{
			_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
	}
	public void halloweenTooltip_show()
	{
		Log.Info("Sending event halloweenTooltip show");
		Game.MarshalAsync(() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
	}

	public void halloweenTooltip_show_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event halloweenTooltip show");
			Game.Marshal(() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		else
		{
			_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}
	}
	public void halloweenTooltip_empty()
	{
		Log.Info("Sending event halloweenTooltip empty");
		Game.MarshalAsync(() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
	}

	public void halloweenTooltip_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event halloweenTooltip empty");
			Game.Marshal(() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		else
		{
			_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
		}
	}
	/// <summary>
	/// These text events go to the inner halloweenTooltipStates node, so they change a different
	/// state machine from the one that hide, show and empty drive.
	/// </summary>
	public void halloweenTooltipStates_text_1()
	{
		Log.Info("Sending event halloweenTooltipStates text_1");
		Game.MarshalAsync(() => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
	}

	public void halloweenTooltipStates_text_1_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event halloweenTooltipStates text_1");
			Game.Marshal(() => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
		}
		else
		{
			_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
		}
	}
	public void halloweenTooltipStates_text_0()
	{
		Log.Info("Sending event halloweenTooltipStates text_0");
		Game.MarshalAsync(() => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
	}

	public void halloweenTooltipStates_text_0_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event halloweenTooltipStates text_0");
			Game.Marshal(() => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
		}
		else
		{
			_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
		}
	}
	}
}
