/*
 * Builds a tooltip view around a scene root that must be a ScreenAlignmentNode, locating four
 * named descendants when the view is constructed and exposing them as read-only properties. The
 * constructor copies the root's bounds, adds the root as a child, then casts it and searches
 * halloweenTooltip, then halloweenTooltipStates inside it, then chips and candyProgress inside
 * halloweenTooltipStates. Every other method sends one fixed string event to the state machine of
 * halloweenTooltip, halloweenTooltipStates or chips. Each event has an async method that marshals
 * through ContextMarshaller with Game, and a _Sync method that either marshals through
 * ContextMarshaller.Marshal or sends directly on the caller's thread.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Input;
using Solrivex.Common.UI;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRace_panelTooltip_verticalViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The root is kept as ScreenAlignmentNode rather than plain Node, so SceneRoot exposes the
        /// narrower type to callers.
        /// </summary>
        protected Pulse.Scene.ScreenAlignmentNode _root;
		protected Pulse.Scene.Node _halloweenTooltip;
		protected Pulse.Scene.Node _halloweenTooltipStates;
		protected Pulse.Scene.Node _chips;
		/// <summary>
		/// candyProgress is a ProgressBarNode and has no event methods here; callers reach it
		/// through CandyProgress.
		/// </summary>
		protected Pulse.Scene.ProgressBarNode _candyProgress;
		public Pulse.Scene.ScreenAlignmentNode SceneRoot => _root;
		public Pulse.Scene.Node HalloweenTooltip => _halloweenTooltip;
		public Pulse.Scene.Node HalloweenTooltipStates => _halloweenTooltipStates;
		public Pulse.Scene.Node Chips => _chips;
		public Pulse.Scene.ProgressBarNode CandyProgress => _candyProgress;
        /// <summary>
        /// By the time InitializeComponent runs, root has already been added as a child, so a
        /// failed cast or lookup throws with the root attached.
        /// </summary>
        public FantasticRace_panelTooltip_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// The cast runs before any lookup, so a root of another type throws InvalidCastException
        /// rather than ViewVerificationException. chips and candyProgress are both searched within
        /// halloweenTooltipStates, so they may sit side by side there; a missing name throws
        /// ViewVerificationException and skips the remaining lookups.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = (ScreenAlignmentNode)root;
			_halloweenTooltip = _root.BfSearch<Pulse.Scene.Node>("halloweenTooltip");
			if (_halloweenTooltip == null)
				throw new ViewVerificationException("Can not find field _halloweenTooltip");
			_halloweenTooltipStates = _halloweenTooltip.BfSearch<Pulse.Scene.Node>("halloweenTooltipStates");
			if (_halloweenTooltipStates == null)
				throw new ViewVerificationException("Can not find field _halloweenTooltipStates");
			_chips = _halloweenTooltipStates.BfSearch<Pulse.Scene.Node>("chips");
			if (_chips == null)
				throw new ViewVerificationException("Can not find field _chips");
			_candyProgress = _halloweenTooltipStates.BfSearch<Pulse.Scene.ProgressBarNode>("candyProgress");
			if (_candyProgress == null)
				throw new ViewVerificationException("Can not find field _candyProgress");
        }
        /// <summary>
        /// Logs, then queues the hide send on Game through ContextMarshaller.MarshalAsync instead
        /// of calling SendEvent directly.
        /// </summary>
        public void halloweenTooltip_hide()
		{
			Log.Info("Sending event halloweenTooltip hide");
			ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// When marshal is true, this logs and uses ContextMarshaller.Marshal; when false, it calls
		/// SendEvent right away on the current thread, and no log entry is written.
		/// </summary>
		public void halloweenTooltip_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip hide");
				ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Same shape as hide, with show as the event string for halloweenTooltip.
		/// </summary>
		public void halloweenTooltip_show()
		{
			Log.Info("Sending event halloweenTooltip show");
			ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void halloweenTooltip_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip show");
				ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Sends empty to halloweenTooltip, with the same async, marshalled and direct variants.
		/// </summary>
		public void halloweenTooltip_empty()
		{
			Log.Info("Sending event halloweenTooltip empty");
			ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void halloweenTooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip empty");
				ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// text_1 and text_0 go to halloweenTooltipStates, not halloweenTooltip; each is a distinct
		/// event string for that state machine.
		/// </summary>
		public void halloweenTooltipStates_text_1()
		{
			Log.Info("Sending event halloweenTooltipStates text_1");
			ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
		}

		public void halloweenTooltipStates_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltipStates text_1");
				ContextMarshaller.Marshal(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			}
			else
			{
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
			}
		}
		public void halloweenTooltipStates_text_0()
		{
			Log.Info("Sending event halloweenTooltipStates text_0");
			ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
		}

		public void halloweenTooltipStates_text_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltipStates text_0");
				ContextMarshaller.Marshal(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
			}
			else
			{
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
			}
		}
		/// <summary>
		/// The chips events target the chips node found under halloweenTooltipStates, with dis_chip
		/// as the event string.
		/// </summary>
		public void chips_dis_chip()
		{
			Log.Info("Sending event chips dis_chip");
			ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("dis_chip")));
		}

		public void chips_dis_chip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chips dis_chip");
				ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("dis_chip")));
			}
			else
			{
				_chips.StateMachine.SendEvent(new ParamEvent<string>("dis_chip"));
			}
		}
		/// <summary>
		/// Sends show_chip to the chips state machine; the _Sync variant below skips logging when
		/// marshal is false.
		/// </summary>
		public void chips_show_chip()
		{
			Log.Info("Sending event chips show_chip");
			ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("show_chip")));
		}

		public void chips_show_chip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chips show_chip");
				ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("show_chip")));
			}
			else
			{
				_chips.StateMachine.SendEvent(new ParamEvent<string>("show_chip"));
			}
		}
		/// <summary>
		/// This static logger is initialized before any instance constructor runs, so the
		/// constructor's trace can use it even though it is declared at the end.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRace_panelTooltip_verticalViewBase");
    }

}
