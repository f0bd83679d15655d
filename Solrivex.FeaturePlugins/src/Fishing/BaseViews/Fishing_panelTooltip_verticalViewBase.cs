/*
 * Wraps a prebuilt subtree whose root must be a ScreenAlignmentNode, and drives two state machines
 * inside it. The constructor copies the root's bounds, adds the root as a child, and then casts
 * the root and resolves halloweenTooltip, halloweenTooltipStates and candyProgress, each searched
 * inside the one before it. Lookup failures throw ViewVerificationException. The hide, show and
 * empty events go to halloweenTooltip, and text_0 and text_1 go to halloweenTooltipStates. Each
 * event has a MarshalAsync method and a _Sync method that uses Marshal, or sends directly without
 * logging when marshal is false.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	public class Fishing_panelTooltip_verticalViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// A static logger shared by all instances and named after this class.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panelTooltip_verticalViewBase");
		/// <summary>
		/// Typed as ScreenAlignmentNode, so SceneRoot returns the root with its screen-alignment
		/// type.
		/// </summary>
		protected Pulse.Scene.ScreenAlignmentNode _root;
		protected Pulse.Scene.Node _halloweenTooltip;
		protected Pulse.Scene.Node _halloweenTooltipStates;
		/// <summary>
		/// Resolved and exposed through CandyProgress, but no event method here uses it.
		/// </summary>
		protected Pulse.Scene.ProgressBarNode _candyProgress;
		public Pulse.Scene.ScreenAlignmentNode SceneRoot
		{
			get { return _root; }
		}
		public Pulse.Scene.Node HalloweenTooltip
		{
			get { return _halloweenTooltip; }
		}
		public Pulse.Scene.Node HalloweenTooltipStates
		{
			get { return _halloweenTooltipStates; }
		}
		public Pulse.Scene.ProgressBarNode CandyProgress
		{
			get { return _candyProgress; }
		}
		/// <summary>
		/// The parameter is typed Node, but InitializeComponent later requires a
		/// ScreenAlignmentNode. A null root fails in the base call when root.Game is read.
		/// </summary>
		public Fishing_panelTooltip_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
		/// <summary>
		/// Both lifecycle overrides only write a trace entry before calling the base class.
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
		/// The cast throws InvalidCastException when root is some other node type; by then the
		/// constructor has already copied the bounds and added root as a child. The lookups after
		/// it run in sequence, each starting from the previous result.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = (ScreenAlignmentNode)root;
			_halloweenTooltip = _root.BfSearch<Pulse.Scene.Node> ("halloweenTooltip");
			if (_halloweenTooltip == null)
				throw new ViewVerificationException("Can not find field _halloweenTooltip");
			_halloweenTooltipStates = _halloweenTooltip.BfSearch<Pulse.Scene.Node> ("halloweenTooltipStates");
			if (_halloweenTooltipStates == null)
				throw new ViewVerificationException("Can not find field _halloweenTooltipStates");
			_candyProgress = _halloweenTooltipStates.BfSearch<Pulse.Scene.ProgressBarNode> ("candyProgress");
			if (_candyProgress == null)
				throw new ViewVerificationException("Can not find field _candyProgress");
		}
		/// <summary>
		/// These three event pairs all target halloweenTooltip's state machine; the text pairs
		/// below target its child halloweenTooltipStates.
		/// </summary>
		public void halloweenTooltip_hide()
		{
			Log.Info("Sending event halloweenTooltip hide");
			ContextMarshaller.MarshalAsync(Game,   () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide") ) );
		}
		/// <summary>
		/// When marshal is false, the event is sent immediately on the calling thread and nothing
		/// is logged.
		/// </summary>
		public void halloweenTooltip_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip hide");
				ContextMarshaller.Marshal(Game,   () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"))  );
			}
			else
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")); }
		}
		public void halloweenTooltip_show()
		{
			Log.Info("Sending event halloweenTooltip show");
			ContextMarshaller.MarshalAsync(Game,   () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show") ) );
		}
		public void halloweenTooltip_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip show");
				ContextMarshaller.Marshal(Game,   () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"))  );
			}
			else
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")); }
		}
		public void halloweenTooltip_empty()
		{
			Log.Info("Sending event halloweenTooltip empty");
			ContextMarshaller.MarshalAsync(Game,   () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty") ) );
		}
		public void halloweenTooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip empty");
				ContextMarshaller.Marshal(Game,   () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"))  );
			}
			else
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")); }
		}
		/// <summary>
		/// Sends text_1 to halloweenTooltipStates rather than to halloweenTooltip.
		/// </summary>
		public void halloweenTooltipStates_text_1()
		{
			Log.Info("Sending event halloweenTooltipStates text_1");
			ContextMarshaller.MarshalAsync(Game,   () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1") ) );
		}
		public void halloweenTooltipStates_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltipStates text_1");
				ContextMarshaller.Marshal(Game,   () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"))  );
			}
			else
			{
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		}
		public void halloweenTooltipStates_text_0()
		{
			Log.Info("Sending event halloweenTooltipStates text_0");
			ContextMarshaller.MarshalAsync(Game,   () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0") ) );
		}
		public void halloweenTooltipStates_text_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltipStates text_0");
				ContextMarshaller.Marshal(Game,   () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"))  );
			}
			else
			{
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")); }
		}
	}
}
