/*
 * Wraps a loaded tooltip scene in this node and, during construction, finds four named nodes in a
 * chain: halloweenTooltip, then halloweenTooltipStates under it, then chips and candyProgress,
 * both under halloweenTooltipStates. After construction, paired methods send fixed string events
 * to the state machines of halloweenTooltip, halloweenTooltipStates and chips. Each plain method
 * queues its send through ContextMarshaller.MarshalAsync. Each _Sync twin uses
 * ContextMarshaller.Marshal, or sends on the caller's thread when marshal is false. No method
 * sends an event to candyProgress; callers reach it only through its property.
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
    /// <summary>
    /// View base that accepts any Node as root and resolves halloweenTooltip,
    /// halloweenTooltipStates, chips and candyProgress, throwing ViewVerificationException if one
    /// is absent.
    /// </summary>
    public class FantasticRace_panelTooltipViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The root is kept as the plain Node passed in, so any node type is accepted as the scene
        /// root.
        /// </summary>
        protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _halloweenTooltip;
		protected Pulse.Scene.Node _halloweenTooltipStates;
		protected Pulse.Scene.Node _chips;
		/// <summary>
		/// This is the only ProgressBarNode in the view, and no event method targets it.
		/// </summary>
		protected Pulse.Scene.ProgressBarNode _candyProgress;
		/// <summary>
		/// These getters return fields that are set once in InitializeComponent. They are non-null
		/// whenever the constructor has returned, because a failed lookup throws first.
		/// </summary>
		public Pulse.Scene.Node SceneRoot => _root;
		public Pulse.Scene.Node HalloweenTooltip => _halloweenTooltip;
		public Pulse.Scene.Node HalloweenTooltipStates => _halloweenTooltipStates;
		public Pulse.Scene.Node Chips => _chips;
		public Pulse.Scene.ProgressBarNode CandyProgress => _candyProgress;
        /// <summary>
        /// The scene root becomes this node's child and lends its bounding rect before lookups.
        /// </summary>
        public FantasticRace_panelTooltipViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// The lifecycle overrides only write a trace line and then defer to the base Node.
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
        /// The root is stored without a cast here; each search starts from the node found before
        /// it.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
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
        /// Async variant queues the event and returns at once.
        /// </summary>
        public void halloweenTooltip_hide()
		{
			Log.Info("Sending event halloweenTooltip hide");
			// The lambda reads _halloweenTooltip when the queued call runs, not when it is queued.
			ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// marshal false sends directly on the current thread without logging, so it is only for
		/// callers already on the game context.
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
		/// The show pair follows the same pattern as hide: the plain form queues, and the _Sync
		/// form marshals or, with false, sends inline.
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
		/// "empty" is its own event on halloweenTooltip, distinct from hide.
		/// </summary>
		public void halloweenTooltip_empty()
		{
			Log.Info("Sending event halloweenTooltip empty");
			ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// This follows the same three paths as halloweenTooltip_hide_Sync, but sends "empty"
		/// instead.
		/// </summary>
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
		/// Text variant events go to halloweenTooltipStates rather than to the outer tooltip.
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
		/// <summary>
		/// text_0 and text_1 are separate events, and nothing here records which was sent last, so
		/// only the state machine knows the current text variant.
		/// </summary>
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
		/// chips is looked up under halloweenTooltipStates, and its events go to the chips node's
		/// own state machine, not to the tooltip's.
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
		/// Each call sends one show_chip event without checking whether dis_chip or show_chip was
		/// sent before.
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
				// This unmarshalled branch writes no log line, so sends made with marshal false do
				// not appear in the info log.
				_chips.StateMachine.SendEvent(new ParamEvent<string>("show_chip"));
			}
		}
		/// <summary>
		/// Logger is named after this class for per-view filtering.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRace_panelTooltipViewBase");
    }

}
