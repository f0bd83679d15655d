/*
 * Builds the vertical variant of the tooltip view, where the scene root must be a
 * ScreenAlignmentNode. The constructor attaches that root, copies its bounds and resolves
 * halloweenTooltip, halloweenTooltipStates and candyProgress in a chain, throwing if any is
 * absent. The remaining methods send hide, show and empty to the halloweenTooltip state machine,
 * and text_0 and text_1 to the halloweenTooltipStates state machine. Every event comes either as a
 * Game.MarshalAsync call or as a _Sync form that uses Game.Marshal or a direct send.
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

	public class AlbumHl_panelTooltip_verticalViewBase : Node 
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHl_panelTooltip_verticalViewBase");

		protected ScreenAlignmentNode _root;
		protected Node _halloweenTooltip;
		protected Node _halloweenTooltipStates;
		protected ProgressBarNode _candyProgress;


		public ScreenAlignmentNode SceneRoot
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
		/// AddChild runs before InitializeComponent casts root. If root is not a
		/// ScreenAlignmentNode, it is therefore already attached as a child when the cast throws
		/// InvalidCastException.
		/// </summary>
		public AlbumHl_panelTooltip_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The cast gives SceneRoot its ScreenAlignmentNode type. Each later search is scoped to
		/// the node found just before it, and a missing node throws ViewVerificationException, so
		/// construction fails.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = (ScreenAlignmentNode)root;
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
	/// Passing false bypasses both the log line and Game.Marshal. The event then reaches the state
	/// machine synchronously on the calling thread.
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
	/// This targets halloweenTooltipStates rather than halloweenTooltip, so the text events and the
	/// hide, show and empty events act on separate state machines.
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
