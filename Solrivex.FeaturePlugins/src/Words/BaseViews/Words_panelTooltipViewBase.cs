/*
 * Wraps a loaded scene node as a tooltip view. The constructor attaches the given root as a child,
 * copies its bounds, then finds three named descendants in a nested chain and throws
 * ViewVerificationException if any is missing. Each public method sends one fixed string event to
 * the state machine of the tooltip node or of its states node. The event goes through
 * Game.MarshalAsync, through Game.Marshal, or is sent directly. The lookups have to succeed first,
 * because every send uses a field they set.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class Words_panelTooltipViewBase : Node
	{
		/// <summary>
		/// One static logger is shared by all instances: Trace for lifecycle steps, Info for event
		/// sends.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Words_panelTooltipViewBase");

		/// <summary>
		/// These fields are protected so subclasses can reach the found nodes. They are set once in
		/// InitializeComponent, and the properties below only read them.
		/// </summary>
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
		/// The order matters: bounds are copied and root is attached before the lookups run, so if
		/// InitializeComponent throws, root is already a child of this node.
		/// </summary>
		public Words_panelTooltipViewBase (Node root)
			: base (root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Both lifecycle overrides only log and then call Node's version; dropping a base call
		/// would skip the base setup or teardown.
		/// </summary>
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
		/// Each search starts from the node found in the step before: halloweenTooltip under root,
		/// halloweenTooltipStates under halloweenTooltip, candyProgress under
		/// halloweenTooltipStates. A node with the right name but somewhere else in the scene is
		/// therefore not found, and the first miss throws before later searches run.
		/// </summary>
		private void InitializeComponent (Node root)
		{
			_root = root;
			_halloweenTooltip = _root.BfSearch<Node>("halloweenTooltip");
			if (_halloweenTooltip == null)
				throw new ViewVerificationException("Can not find field _halloweenTooltip");
			_halloweenTooltipStates = _halloweenTooltip.BfSearch<Node>("halloweenTooltipStates");
			if (_halloweenTooltipStates == null)
				throw new ViewVerificationException("Can not find field _halloweenTooltipStates");
			_candyProgress = _halloweenTooltipStates.BfSearch<ProgressBarNode>("candyProgress");
			if (_candyProgress == null)
				throw new ViewVerificationException("Can not find field _candyProgress");
		}

		/// <summary>
		/// These methods differ only in the event string and the target node: hide, show and empty
		/// go to _halloweenTooltip, and text_1 and text_0 go to _halloweenTooltipStates. The plain
		/// variants log and then hand the send to Game.MarshalAsync.
		/// </summary>
		public void halloweenTooltip_hide()
		{
			Log.Info("Sending event halloweenTooltip hide");
			Game.MarshalAsync(() => {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		/// <summary>
		/// When marshal is true, the send is wrapped in Game.Marshal. When it is false, the event
		/// is sent directly on the calling thread and nothing is logged, so such sends do not show
		/// up in the log.
		/// </summary>
		public void halloweenTooltip_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event halloweenTooltip hide");
				Game.Marshal(() => {
					_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			} else {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		public void halloweenTooltip_show()
		{
			Log.Info("Sending event halloweenTooltip show");
			Game.MarshalAsync(() => {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}
		public void halloweenTooltip_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event halloweenTooltip show");
				Game.Marshal(() => {
					_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			} else {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void halloweenTooltip_empty()
		{
			Log.Info("Sending event halloweenTooltip empty");
			Game.MarshalAsync(() => {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			});
		}
		public void halloweenTooltip_empty_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event halloweenTooltip empty");
				Game.Marshal(() => {
					_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
				});
			} else {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// The text events go to the inner states node's own state machine, so this code sends them
		/// without touching the tooltip's show, hide or empty state machine.
		/// </summary>
		public void halloweenTooltipStates_text_1()
		{
			Log.Info("Sending event halloweenTooltipStates text_1");
			Game.MarshalAsync(() => {
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
			});
		}
		public void halloweenTooltipStates_text_1_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event halloweenTooltipStates text_1");
				Game.Marshal(() => {
					_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
				});
			} else {
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
			}
		}

		public void halloweenTooltipStates_text_0()
		{
			Log.Info("Sending event halloweenTooltipStates text_0");
			Game.MarshalAsync(() => {
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
			});
		}
		public void halloweenTooltipStates_text_0_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event halloweenTooltipStates text_0");
				Game.Marshal(() => {
					_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
				});
			} else {
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
			}
		}

	}
}
