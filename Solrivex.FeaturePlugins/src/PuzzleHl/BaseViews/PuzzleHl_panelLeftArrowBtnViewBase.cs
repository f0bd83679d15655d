/*
 * Wraps a loaded scene node as a view. The constructor adopts the given root as its only child,
 * finds three named nodes nested one inside the next, and subscribes to the button's click. Each
 * public method sends one fixed string event to the state machine of one of those nodes. The plain
 * form queues the send with Pulse.ContextMarshaller.MarshalAsync; the _Sync form uses Marshal, or
 * with marshal false sends directly on the calling thread. A click on the found button is passed
 * through the overridable OncollapseBtnClicked to the collapseBtnClicked event, and Dispose
 * removes that subscription.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	using System;
	using Pulse.Scene;
	using Solrivex.Common.View;

	/// <summary>
	/// After a successful construction each protected field holds a found node, because the
	/// constructor throws otherwise; outside code reads them through the matching read-only
	/// properties.
	/// </summary>
	public class PuzzleHl_panelLeftArrowBtnViewBase : Node
	{
		/// <summary>
		/// One logger is shared by all instances; Trace marks lifecycle steps, and Info marks each
		/// marshalled event send and each click.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHl_panelLeftArrowBtnViewBase");
		/// <summary>
		/// The constructor stores the node it was given here; the other three fields hold nodes
		/// found beneath it in InitializeComponent.
		/// </summary>
		protected Node _root;
		protected Node _leftIndicatorPosition;
		protected ButtonNode _collapseBtn;
		protected Node _arrowStates;

		public Node SceneRoot { get { return _root; } }
		public Node LeftIndicatorPosition { get { return _leftIndicatorPosition; } }
		public ButtonNode CollapseBtn { get { return _collapseBtn; } }
		public Node ArrowStates { get { return _arrowStates; } }

		/// <summary>
		/// root must not be null, because its Game and ContentManager are read for the base call
		/// before the body runs.
		/// </summary>
		public PuzzleHl_panelLeftArrowBtnViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The view takes the root's bounds before adding it, so the wrapper reports the same
			// bounds as the scene it wraps.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			// This runs last, after root is already a child, and may throw
			// ViewVerificationException, in which case the caller gets no instance.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line before the base lifecycle step; OnDeinitialize below does the
		/// same.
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
		/// Each lookup searches inside the node found by the previous one: leftIndicatorPosition
		/// under root, collapseBtn under leftIndicatorPosition, and arrowStates under collapseBtn.
		/// The first name not found throws ViewVerificationException, which leaves the later fields
		/// null and the click handler unattached. The handler is attached only after all three
		/// checks pass.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_leftIndicatorPosition = _root.BfSearch<Node>("leftIndicatorPosition");
			if (_leftIndicatorPosition == null) throw new ViewVerificationException("Can not find field _leftIndicatorPosition");
			_collapseBtn = _leftIndicatorPosition.BfSearch<ButtonNode>("collapseBtn");
			if (_collapseBtn == null) throw new ViewVerificationException("Can not find field _collapseBtn");
			_arrowStates = _collapseBtn.BfSearch<Node>("arrowStates");
			if (_arrowStates == null) throw new ViewVerificationException("Can not find field _arrowStates");
			_collapseBtn.Clicked += OncollapseBtnClicked;
		}

		/// <summary>
		/// Hands the send to MarshalAsync and returns. The lambda reads _leftIndicatorPosition when
		/// it runs, not when this method is called. Every plain-named method below has this shape,
		/// with its own node and event string.
		/// </summary>
		public void leftIndicatorPosition_leftIndicator_collapse()
		{
			Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_collapse")));
		}

		/// <summary>
		/// With marshal true, the default, the send goes through ContextMarshaller.Marshal and is
		/// logged. With marshal false, SendEvent is called at once on the caller's thread and
		/// nothing is logged. Every _Sync method below follows this shape.
		/// </summary>
		public void leftIndicatorPosition_leftIndicator_collapse_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_collapse")));
				// Returning here keeps the direct call below from sending the same event a second
				// time.
				return;
			}
			_leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_collapse"));
		}

		public void leftIndicatorPosition_leftIndicator_collapse_to_default()
		{
			Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse_to_default");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_collapse_to_default")));
		}

		public void leftIndicatorPosition_leftIndicator_collapse_to_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse_to_default");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_collapse_to_default")));
				return;
			}
			_leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_collapse_to_default"));
		}

		public void leftIndicatorPosition_leftIndicator_default_to_collapse()
		{
			Log.Info("Sending event leftIndicatorPosition leftIndicator_default_to_collapse");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_default_to_collapse")));
		}

		public void leftIndicatorPosition_leftIndicator_default_to_collapse_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event leftIndicatorPosition leftIndicator_default_to_collapse");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_default_to_collapse")));
				return;
			}
			_leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_default_to_collapse"));
		}

		public void leftIndicatorPosition_leftIndicator_default()
		{
			Log.Info("Sending event leftIndicatorPosition leftIndicator_default");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_default")));
		}

		public void leftIndicatorPosition_leftIndicator_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event leftIndicatorPosition leftIndicator_default");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_default")));
				return;
			}
			_leftIndicatorPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("leftIndicator_default"));
		}

		/// <summary>
		/// The hide, dis and up events go to the button's own state machine; they do not touch the
		/// Clicked subscription that relays clicks.
		/// </summary>
		public void collapseBtn_hide()
		{
			Log.Info("Sending event collapseBtn hide");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}

		public void collapseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collapseBtn hide");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
				return;
			}
			_collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
		}

		public void collapseBtn_dis()
		{
			Log.Info("Sending event collapseBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		public void collapseBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collapseBtn dis");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
				return;
			}
			_collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
		}

		public void collapseBtn_up()
		{
			Log.Info("Sending event collapseBtn up");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}

		public void collapseBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collapseBtn up");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
				return;
			}
			_collapseBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
		}

		/// <summary>
		/// arrowStates was found inside the button, so these events drive that child's state
		/// machine and not the button's.
		/// </summary>
		public void arrowStates_arrow_collapse()
		{
			Log.Info("Sending event arrowStates arrow_collapse");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse")));
		}

		public void arrowStates_arrow_collapse_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowStates arrow_collapse");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse")));
				return;
			}
			_arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse"));
		}

		public void arrowStates_arrow_open_anim()
		{
			Log.Info("Sending event arrowStates arrow_open_anim");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open_anim")));
		}

		public void arrowStates_arrow_open_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowStates arrow_open_anim");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open_anim")));
				return;
			}
			_arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open_anim"));
		}

		public void arrowStates_arrow_collapse_anim()
		{
			Log.Info("Sending event arrowStates arrow_collapse_anim");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse_anim")));
		}

		public void arrowStates_arrow_collapse_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowStates arrow_collapse_anim");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse_anim")));
				return;
			}
			_arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse_anim"));
		}

		public void arrowStates_arrow_collapse_pulse()
		{
			Log.Info("Sending event arrowStates arrow_collapse_pulse");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse_pulse")));
		}

		public void arrowStates_arrow_collapse_pulse_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowStates arrow_collapse_pulse");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse_pulse")));
				return;
			}
			_arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_collapse_pulse"));
		}

		public void arrowStates_arrow_open_pulse()
		{
			Log.Info("Sending event arrowStates arrow_open_pulse");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open_pulse")));
		}

		public void arrowStates_arrow_open_pulse_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowStates arrow_open_pulse");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open_pulse")));
				return;
			}
			_arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open_pulse"));
		}

		public void arrowStates_arrow_open()
		{
			Log.Info("Sending event arrowStates arrow_open");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open")));
		}

		public void arrowStates_arrow_open_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowStates arrow_open");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open")));
				return;
			}
			_arrowStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("arrow_open"));
		}

		/// <summary>
		/// Raised once per click of the found button; when there are no subscribers, a click only
		/// writes the log line.
		/// </summary>
		public event System.Action collapseBtnClicked;
		/// <summary>
		/// Attached to _collapseBtn.Clicked in InitializeComponent. A subclass can override it to
		/// react to clicks, but collapseBtnClicked is raised only if the override calls base.
		/// </summary>
		protected virtual void OncollapseBtnClicked()
		{
			Log.Info("collapseBtnClicked");
			// The null check skips the call when nobody has subscribed, since invoking a null
			// delegate throws NullReferenceException.
			if (collapseBtnClicked != null)
				collapseBtnClicked();
		}

		/// <summary>
		/// Unsubscribing before base disposal drops the button's reference back to this view. The
		/// null check covers a view whose lookups stopped before the button was found.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_collapseBtn != null)
				_collapseBtn.Clicked -= OncollapseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
