/*
 * Wraps a loaded scene node as the vertical tooltip view. It resolves halloweenTooltip from the
 * root, halloweenTooltipStates inside it and the candyProgress bar inside that, then exposes the
 * three through getters. Its node lookups, properties and event methods match the other tooltip
 * view base in this folder; only the logger name differs. Events are sent as strings: "hide",
 * "show" and "empty" to the outer halloweenTooltip machine, and "text_0" and "text_1" to
 * halloweenTooltipStates. Each event has a plain method that queues the send through
 * ContextMarshaller.MarshalAsync, plus a Sync method that uses Marshal or, with marshal false,
 * sends directly.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using System.Diagnostics.CodeAnalysis;
using Solrivex.Common.View;
using Event = Pulse.Events.Event;
using ParamEvent_t = Pulse.Events.ParamEvent<string>;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public class WheelOfWins_panelTooltip_verticalViewBase : Node
    {
		protected Node _root;
		protected Node _halloweenTooltip;
		protected Node _halloweenTooltipStates;
		/// <summary>
		/// Resolved last, from halloweenTooltipStates. Its value is only read through CandyProgress
		/// and is never changed here.
		/// </summary>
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

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelTooltip_verticalViewBase");

        /// <summary>
        /// The root is adopted as a child and its BoundingRect copied before InitializeComponent
        /// runs. A missing node therefore fails construction after root has already been attached.
        /// </summary>
        public WheelOfWins_panelTooltip_verticalViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
		/// Every search begins at the node found one step earlier, so reordering these lines would
		/// search a subtree that has not been found yet. Any null result throws
		/// ViewVerificationException with the field's name.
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
		
				
		/// <summary>
		/// Logs, then passes a lambda that sends "hide" to ContextMarshaller.MarshalAsync along
		/// with Game.
		/// </summary>
		public void halloweenTooltip_hide()
        {
			Log.Info("Sending event halloweenTooltip hide");
			ContextMarshaller.MarshalAsync(Game, () =>
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("hide")));
		}
		
		/// <summary>
		/// When marshal is false, "hide" is sent on the calling thread and no Info line is written.
		/// When it is true, ContextMarshaller.Marshal carries the send.
		/// </summary>
		public void halloweenTooltip_hide_Sync(bool marshal = true)
        {
			if (marshal)
            {
				Log.Info("Sending event halloweenTooltip hide");
				ContextMarshaller.Marshal(Game, () =>
                    _halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("hide")));
			}
			else
            {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("hide"));
			}
		}
		
				
		public void halloweenTooltip_show()
        {
			Log.Info("Sending event halloweenTooltip show");
			ContextMarshaller.MarshalAsync(Game, () =>
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("show")));
		}
		
		public void halloweenTooltip_show_Sync(bool marshal = true)
        {
			if (marshal)
            {
				Log.Info("Sending event halloweenTooltip show");
				ContextMarshaller.Marshal(Game, () =>
                    _halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("show")));
			}
			else
            {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("show"));
			}
		}
		
				
		/// <summary>
		/// "empty" targets the outer halloweenTooltip machine, the same one that receives hide and
		/// show.
		/// </summary>
		public void halloweenTooltip_empty()
        {
			Log.Info("Sending event halloweenTooltip empty");
			ContextMarshaller.MarshalAsync(Game, () =>
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("empty")));
		}
		
		public void halloweenTooltip_empty_Sync(bool marshal = true)
        {
			if (marshal)
            {
				Log.Info("Sending event halloweenTooltip empty");
				ContextMarshaller.Marshal(Game, () =>
                    _halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("empty")));
			}
			else
            {
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent_t("empty"));
			}
		}
		
				
		/// <summary>
		/// "text_1" and "text_0" go to halloweenTooltipStates, a different state machine from the
		/// outer halloweenTooltip one.
		/// </summary>
		public void halloweenTooltipStates_text_1()
        {
			Log.Info("Sending event halloweenTooltipStates text_1");
			ContextMarshaller.MarshalAsync(Game, () =>
                _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent_t("text_1")));
		}
		
		public void halloweenTooltipStates_text_1_Sync(bool marshal = true)
        {
			if (marshal)
            {
				Log.Info("Sending event halloweenTooltipStates text_1");
				ContextMarshaller.Marshal(Game, () =>
                    _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent_t("text_1")));
			}
			else
            {
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent_t("text_1"));
			}
		}
		
				
		public void halloweenTooltipStates_text_0()
        {
			Log.Info("Sending event halloweenTooltipStates text_0");
			ContextMarshaller.MarshalAsync(Game, () =>
                _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent_t("text_0")));
		}
		
		/// <summary>
		/// Like every Sync method here, only the marshalled branch writes the log line before
		/// "text_0" is sent.
		/// </summary>
		public void halloweenTooltipStates_text_0_Sync(bool marshal = true)
        {
			if (marshal)
            {
				Log.Info("Sending event halloweenTooltipStates text_0");
				ContextMarshaller.Marshal(Game, () =>
                    _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent_t("text_0")));
			}
			else
            {
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent_t("text_0"));
			}
		}
		
	}
}
