/*
 * Gives a vertical tooltip scene the same wrapper as the plain tooltip view, but requires its root
 * to be a ScreenAlignmentNode. The constructor attaches the root, copies its bounds, and then
 * finds the tooltip, its states node and a candy progress bar as a chain of nested searches. A
 * missing node throws ViewVerificationException. The public methods send fixed string events to
 * the tooltip's or the states node's state machine, either through Game.MarshalAsync, through
 * Game.Marshal, or directly.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class Words_panelTooltip_verticalViewBase : Node
	{
		/// <summary>
		/// The logger is static and named after this class, so its entries stay apart from those of
		/// the non-vertical view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Words_panelTooltip_verticalViewBase");

		/// <summary>
		/// The root field is typed ScreenAlignmentNode, so SceneRoot hands callers that type
		/// directly.
		/// </summary>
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
		/// BoundingRect is copied and root is attached before InitializeComponent casts it. A root
		/// that is not a ScreenAlignmentNode therefore throws InvalidCastException only after it
		/// has been added as a child.
		/// </summary>
		public Words_panelTooltip_verticalViewBase (Node root)
			: base (root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Both lifecycle overrides add only a trace line before calling Node's version.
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
		/// The cast comes first, then each search starts from the node found before it. If any
		/// lookup returns null, the method throws at once and later fields stay unset.
		/// </summary>
		private void InitializeComponent (Node root)
		{
			_root = (ScreenAlignmentNode)root;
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
		/// The plain variant logs and then gives Game.MarshalAsync a lambda that sends "hide" to
		/// the tooltip's state machine.
		/// </summary>
		public void halloweenTooltip_hide()
		{
			Log.Info("Sending event halloweenTooltip hide");
			Game.MarshalAsync(() => {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		/// <summary>
		/// With marshal false, the event is sent on the calling thread without Game.Marshal and
		/// without an Info log line. With true, both happen.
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
		/// The text_1 and text_0 events go to _halloweenTooltipStates, the node nested under the
		/// tooltip, not to the tooltip itself.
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
		/// <summary>
		/// This follows the same pattern as the other Sync variants: with marshal false, "text_0"
		/// is sent on the caller's thread and nothing is logged.
		/// </summary>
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
