/*
 * Wraps an already loaded scene tree as a panel view. The constructor attaches the given root as a
 * child, copies its bounds, then resolves a fixed set of named descendants into protected fields
 * and throws on the first one that is absent. Each public method after construction is a sender:
 * it wraps a fixed string in a ParamEvent and delivers it to the state machine of one of those
 * fields, queued through ContextMarshaller.MarshalAsync, passed through ContextMarshaller.Marshal,
 * or sent directly on the caller's thread. Clicks on the two button nodes flow through virtual
 * handlers into the public panelBtnClicked and arrowBtnClicked events. Every sender reads the
 * fields, so construction must finish before any sender runs, and Dispose detaches both click
 * handlers before the base node is disposed.
 */
#pragma warning disable 1591
#pragma warning disable 0067
#pragma warning disable 0169

using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Particles;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    /// <summary>
    /// View over a scene tree whose nodes are looked up by name once, at construction. Public
    /// methods send string events to the state machines of those nodes, and two events report
    /// clicks on the panel and arrow buttons.
    /// </summary>
    public class Tournaments_panelViewBase : Node
    {
        #region Constructors

        /// <summary>
        /// The root becomes this node's child and takes on its bounding rect. Node lookup runs
        /// last, so the root is already attached when the fields are filled. If any required node
        /// is missing, construction throws ViewVerificationException.
        /// </summary>
        public Tournaments_panelViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // By the time this line runs, the base constructor has already read root.Game and
            // root.ContentManager, so a null root fails with a NullReferenceException before
            // anything is logged. The static Log field is usable here because a static field is
            // initialized before it is first read.
            Log.Trace("Constructor");
            // This copies the root's bounds at construction time only. Later changes to the root's
            // rect are not copied again here.
            this.BoundingRect = root.BoundingRect;
            // The bounding rect was copied on the line above, before attachment, so this node
            // takes the rect the root had when it was passed in. If the lookup that follows
            // throws, the root is already a child of this node, and the exception leaves the
            // constructor without returning the instance to any caller.
            AddChild(root);
			// This must run after AddChild and stay the last step. It throws on the first missing
			// node, so the click handlers are only wired when every lookup has succeeded.
			InitializeComponent(root);
        }

        /// <summary>
        /// This override only adds a trace line. All initialization work stays in the base class,
        /// so a subclass that overrides this again must still call base to keep that work.
        /// </summary>
        protected override void OnInitialize()
        {
            // This logs at Trace level, unlike the Info lines the senders write, so it appears
            // only when this logger's minimum level admits Trace entries.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// This mirrors OnInitialize: it logs and defers to the base class. It does not touch the
        /// click subscriptions, which are removed only in Dispose, so a deinitialized view that is
        /// later initialized again keeps its handlers.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each lookup is a breadth-first search by name, scoped under a node found earlier rather
        /// than under the root. A node of the same name elsewhere in the tree is therefore not
        /// matched. The order matters because later searches start from fields set by earlier ones.
        /// For example, _value is searched under _indicator, which is searched under _panelStates,
        /// which is searched under _panelBtn. The checks throw ViewVerificationException on the
        /// first null, so a renamed or retyped scene node fails here and not on first use.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _collectStates = _root.BfSearch<Node>("CollectStates");
            if (_collectStates == null) throw new ViewVerificationException("Can not find field _collectStates");
            _flyText = _collectStates.BfSearch<BitmapTextNode>("flyText");
            if (_flyText == null) throw new ViewVerificationException("Can not find field _flyText");
            _iconHolder = _collectStates.BfSearch<Node>("iconHolder");
            if (_iconHolder == null) throw new ViewVerificationException("Can not find field _iconHolder");
            _snowflakeHolder = _collectStates.BfSearch<Node>("snowflakeHolder");
            if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
            _collapsePanelStates = _root.BfSearch<Node>("collapsePanelStates");
            if (_collapsePanelStates == null) throw new ViewVerificationException("Can not find field _collapsePanelStates");
            _modes = _collapsePanelStates.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _flyHolder = _modes.BfSearch<Node>("flyHolder");
            if (_flyHolder == null) throw new ViewVerificationException("Can not find field _flyHolder");
            _panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
            if (_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn");
            _panelStates = _panelBtn.BfSearch<Node>("panelStates");
            if (_panelStates == null) throw new ViewVerificationException("Can not find field _panelStates");
            _giftsStates = _panelStates.BfSearch<Node>("giftsStates");
            if (_giftsStates == null) throw new ViewVerificationException("Can not find field _giftsStates");
            _indicator = _panelStates.BfSearch<Node>("indicator");
            if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
            _value = _indicator.BfSearch<BitmapTextNode>("value");
            if (_value == null) throw new ViewVerificationException("Can not find field _value");
            _timerPanelStates = _panelStates.BfSearch<Node>("timerPanelStates");
            if (_timerPanelStates == null) throw new ViewVerificationException("Can not find field _timerPanelStates");
            _timerStates = _timerPanelStates.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
            if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            _cupsAnimStates = _panelStates.BfSearch<Node>("cupsAnimStates");
            if (_cupsAnimStates == null) throw new ViewVerificationException("Can not find field _cupsAnimStates");
            _userPlaceText = _cupsAnimStates.BfSearch<BitmapTextNode>("userPlaceText");
            if (_userPlaceText == null) throw new ViewVerificationException("Can not find field _userPlaceText");
            _bG = _panelStates.BfSearch<Node>("BG");
            if (_bG == null) throw new ViewVerificationException("Can not find field _bG");
            _rTMain = _bG.BfSearch<RenderTargetOutputNode>("RTMain");
            if (_rTMain == null) throw new ViewVerificationException("Can not find field _rTMain");
            _indicatorProgress = _rTMain.BfSearch<ProgressBarNode>("indicatorProgress");
            if (_indicatorProgress == null) throw new ViewVerificationException("Can not find field _indicatorProgress");
            _tooltipPlaceholder = _collapsePanelStates.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _tooltipStates = _collapsePanelStates.BfSearch<Node>("tooltipStates");
            if (_tooltipStates == null) throw new ViewVerificationException("Can not find field _tooltipStates");
            _slotName = _tooltipStates.BfSearch<BitmapTextNode>("slotName");
            if (_slotName == null) throw new ViewVerificationException("Can not find field _slotName");
            _multilineText = _tooltipStates.BfSearch<MultilineBitmapTextNode>("multilineText");
            if (_multilineText == null) throw new ViewVerificationException("Can not find field _multilineText");
            _arrowBtn = _collapsePanelStates.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
			_panelBtn.Clicked += OnpanelBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
        }

        /// <summary>
        /// The event is queued on the game context through MarshalAsync, and the method returns
        /// without waiting for it to be handled. The string must match an event name in the node's
        /// state machine. All parameterless senders below follow this pattern.
        /// </summary>
        public void CollectStates_indicator()
		{
			// The log line is written on the caller's thread at call time, before the queued event
			// is delivered. Its presence in the log shows that the event was requested, not that
			// the state machine has handled it.
			Log.Info("Sending event CollectStates indicator");
			// The lambda captures this, not the node, so _collectStates is read when the queued
			// action runs. A subclass that reassigns the field before then sends the event to the
			// new node. A new ParamEvent is built inside the lambda each time it runs, so no event
			// object is shared between calls.
			ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal rather than
		/// MarshalAsync. With marshal false, the event is sent directly on the calling thread and
		/// is not logged. In that case the caller must already be in the game context. All _Sync
		/// senders below follow this pattern.
		/// </summary>
		public void CollectStates_indicator_Sync(bool marshal = true)
        {
			// marshal defaults to true, so a call with no argument takes the logged and marshalled
			// path. Only an explicit false selects the direct send below.
			if (marshal)
			{
				Log.Info("Sending event CollectStates indicator");
				// The target, the event string and the lambda match CollectStates_indicator
				// exactly. Only the dispatch call differs, ContextMarshaller.Marshal in place of
				// MarshalAsync, so switching a caller between the two variants never changes which
				// event is sent.
				ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
			}
			else
			{
				// This is the direct path with no marshalling and no log line. Use it only from
				// code already running in the game context.
				_collectStates.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
			}
        }

        /// <summary>
        /// This sends "anim" to the same _collectStates machine as the indicator sender above. The
        /// class keeps no record of which events it has sent, so it cannot tell which state that
        /// machine is in, and callers must order these sends themselves.
        /// </summary>
        public void CollectStates_anim()
		{
			// The event name is written twice, once in the log text and once in the ParamEvent,
			// and again in the _Sync variant. Renaming the scene event means changing all four
			// places, or the log and the event sent will disagree.
			Log.Info("Sending event CollectStates anim");
			ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		/// <summary>
		/// Each _Sync method pairs with the parameterless method of the same stem and must send the
		/// same string. The pairs are kept in step by hand; nothing in the code links them.
		/// </summary>
		public void CollectStates_anim_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event CollectStates anim");
				ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				// No log is written on this branch, so calls that pass false leave no Info record
				// of the "anim" event.
				_collectStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
        }

        /// <summary>
        /// This is the third and last event this class sends to _collectStates. Together with
        /// "indicator" and "anim" it forms the full set exposed here for that node, whose subtree
        /// also holds _flyText, _iconHolder and _snowflakeHolder.
        /// </summary>
        public void CollectStates_empty()
		{
			Log.Info("Sending event CollectStates empty");
			ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void CollectStates_empty_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event CollectStates empty");
				ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_collectStates.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
        }

        /// <summary>
        /// These events go to the _collapsePanelStates machine. The names here must match the
        /// states authored for that node.
        /// </summary>
        public void collapsePanelStates_hide()
		{
			Log.Info("Sending event collapsePanelStates hide");
			// _modes, _tooltipPlaceholder, _tooltipStates and _arrowBtn were all searched under
			// _collapsePanelStates, but this call addresses only the _collapsePanelStates machine
			// itself. Nothing here forwards the event to those descendants; each has its own
			// senders below.
			ContextMarshaller.MarshalAsync(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void collapsePanelStates_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collapsePanelStates hide");
				ContextMarshaller.Marshal(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// On the direct path SendEvent runs on the calling thread before the method
				// returns, so any state change it causes has already been started when control
				// comes back to the caller.
				_collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }

        /// <summary>
        /// minimize_bonus and minimize are separate events, and this class holds no flag that
        /// chooses between them. The caller decides which variant applies and must pick the
        /// matching maximize sender later.
        /// </summary>
        public void collapsePanelStates_minimize_bonus()
		{
			Log.Info("Sending event collapsePanelStates minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
		}

		public void collapsePanelStates_minimize_bonus_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collapsePanelStates minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			}
			else
			{
				_collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
        }

        public void collapsePanelStates_minimize()
		{
			Log.Info("Sending event collapsePanelStates minimize");
			// Like every sender here, this returns void and reports nothing back. If the name does
			// not match an event the machine knows, the call still returns normally from this
			// method's side, because the send happens later on the game context.
			ContextMarshaller.MarshalAsync(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
		}

		public void collapsePanelStates_minimize_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collapsePanelStates minimize");
				ContextMarshaller.Marshal(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			}
			else
			{
				_collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
        }

        /// <summary>
        /// This is a transition event separate from "minimize" and "minimize_bonus". Sending the
        /// two end-state events in turn is not the same as sending this one.
        /// </summary>
        public void collapsePanelStates_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event collapsePanelStates minimize_to_minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
		}

		/// <summary>
		/// This is the _Sync twin of the transition sender. With marshal false the transition event
		/// is sent directly and, like the other direct sends, leaves no log line.
		/// </summary>
		public void collapsePanelStates_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collapsePanelStates minimize_to_minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
			}
			else
			{
				_collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			}
        }

        /// <summary>
        /// maximize and maximize_bonus mirror the two minimize events. As with those, the choice
        /// between the plain and the bonus variant is left to the caller.
        /// </summary>
        public void collapsePanelStates_maximize()
		{
			Log.Info("Sending event collapsePanelStates maximize");
			ContextMarshaller.MarshalAsync(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
		}

		public void collapsePanelStates_maximize_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collapsePanelStates maximize");
				ContextMarshaller.Marshal(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			}
			else
			{
				_collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
        }

        public void collapsePanelStates_maximize_bonus()
		{
			Log.Info("Sending event collapsePanelStates maximize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
		}

		public void collapsePanelStates_maximize_bonus_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collapsePanelStates maximize_bonus");
				ContextMarshaller.Marshal(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			}
			else
			{
				_collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
        }

        /// <summary>
        /// This is the reverse of minimize_to_minimize_bonus. Each direction is its own string, so
        /// a transition added in the scene needs its own sender pair here; reusing an existing
        /// method would send the wrong name.
        /// </summary>
        public void collapsePanelStates_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event collapsePanelStates minimize_bonus_to_minimize");
			ContextMarshaller.MarshalAsync(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
		}

		public void collapsePanelStates_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collapsePanelStates minimize_bonus_to_minimize");
				ContextMarshaller.Marshal(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
			}
			else
			{
				_collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			}
        }

        /// <summary>
        /// "default" is also the suffix of Modes_modes_default, but the strings differ. This one
        /// sends plain "default" to _collapsePanelStates, while that one sends "modes_default" to
        /// _modes, so the two cannot be swapped.
        /// </summary>
        public void collapsePanelStates_default()
		{
			Log.Info("Sending event collapsePanelStates default");
			ContextMarshaller.MarshalAsync(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void collapsePanelStates_default_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collapsePanelStates default");
				ContextMarshaller.Marshal(Game, () => _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
        }

        /// <summary>
        /// These events go to the _modes machine. Their names carry a "modes_" prefix, unlike the
        /// events for other nodes, and must be sent exactly as written.
        /// </summary>
        public void Modes_modes_empty()
		{
			Log.Info("Sending event Modes modes_empty");
			// _modes was searched under _collapsePanelStates, and _flyHolder and _panelBtn were
			// searched under _modes. This machine therefore sits between the collapse panel and
			// the panel button in the lookup chain, and moving it in the scene breaks the lookups
			// of both nodes beneath it.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		}

		public void Modes_modes_empty_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event Modes modes_empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
			}
        }

        /// <summary>
        /// modes_hide and modes_show form a pair. Nothing here records which of the two was sent
        /// last, so callers that need the current visibility must track it themselves.
        /// </summary>
        public void Modes_modes_hide()
		{
			Log.Info("Sending event Modes modes_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
		}

		public void Modes_modes_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event Modes modes_hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
			}
        }

        public void Modes_modes_show()
		{
			Log.Info("Sending event Modes modes_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
		}

		public void Modes_modes_show_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event Modes modes_show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
			}
        }

        /// <summary>
        /// This is the fourth and last event exposed for _modes, after modes_empty, modes_hide and
        /// modes_show. All four keep the "modes_" prefix inside the string itself.
        /// </summary>
        public void Modes_modes_default()
		{
			Log.Info("Sending event Modes modes_default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
		}

		public void Modes_modes_default_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event Modes modes_default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default"));
			}
        }

        /// <summary>
        /// "dis" is also sent by arrowBtn_dis. Each call targets its own button's state machine, so
        /// the two do not affect each other.
        /// </summary>
        public void panelBtn_dis()
		{
			Log.Info("Sending event panelBtn dis");
			// _panelBtn is the ButtonNode whose Clicked event was wired in InitializeComponent.
			// Sending "dis" changes only the button's state machine and leaves that subscription
			// in place, so OnpanelBtnClicked still runs if the button raises Clicked.
			ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void panelBtn_dis_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelBtn dis");
				ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }

        /// <summary>
        /// _panelBtn has two events exposed here, "dis" and "up", while _arrowBtn has those two
        /// plus "up2". Both buttons take the same string, but each send reaches only the machine of
        /// the button it names.
        /// </summary>
        public void panelBtn_up()
		{
			Log.Info("Sending event panelBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void panelBtn_up_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelBtn up");
				ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }

        /// <summary>
        /// These events go to the _panelStates machine. Several pairs have a plain state and a
        /// "_to_" transition, such as panel_active and panel_active_to_gifts. They are separate
        /// events in the scene.
        /// </summary>
        public void panelStates_panel_gifts_fly_anim()
		{
			Log.Info("Sending event panelStates panel_gifts_fly_anim");
			// _panelStates was found under _panelBtn, so this machine belongs to the button's
			// subtree. _giftsStates, _indicator, _timerPanelStates, _cupsAnimStates and _bG were
			// all searched beneath it, so renaming or moving this node fails the lookups of five
			// other fields as well.
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts_fly_anim")));
		}

		public void panelStates_panel_gifts_fly_anim_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_gifts_fly_anim");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts_fly_anim")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts_fly_anim"));
			}
        }

        public void panelStates_panel_regular_fly_anim()
		{
			Log.Info("Sending event panelStates panel_regular_fly_anim");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_fly_anim")));
		}

		public void panelStates_panel_regular_fly_anim_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_regular_fly_anim");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_fly_anim")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_fly_anim"));
			}
        }

        /// <summary>
        /// panel_active, panel_gifts and panel_regular are the three plain mode events for this
        /// machine. Each has a matching fly animation event elsewhere in this group.
        /// </summary>
        public void panelStates_panel_active()
		{
			Log.Info("Sending event panelStates panel_active");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active")));
		}

		public void panelStates_panel_active_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_active");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active"));
			}
        }

        public void panelStates_panel_gifts()
		{
			Log.Info("Sending event panelStates panel_gifts");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts")));
		}

		public void panelStates_panel_gifts_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_gifts");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts"));
			}
        }

        /// <summary>
        /// panel_active_to_gifts and panel_gifts_to_active are the only transition events exposed
        /// for _panelStates. There is no transition sender into or out of panel_regular, so a
        /// switch involving that mode uses the plain event.
        /// </summary>
        public void panelStates_panel_active_to_gifts()
		{
			Log.Info("Sending event panelStates panel_active_to_gifts");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active_to_gifts")));
		}

		public void panelStates_panel_active_to_gifts_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_active_to_gifts");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active_to_gifts")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active_to_gifts"));
			}
        }

        public void panelStates_panel_gifts_to_active()
		{
			Log.Info("Sending event panelStates panel_gifts_to_active");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts_to_active")));
		}

		public void panelStates_panel_gifts_to_active_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_gifts_to_active");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts_to_active")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_gifts_to_active"));
			}
        }

        /// <summary>
        /// panel_activate_anim is spelled with "activate", not "active". It is a different string
        /// from panel_active and panel_active_fly_anim, and each is sent exactly as written.
        /// </summary>
        public void panelStates_panel_activate_anim()
		{
			Log.Info("Sending event panelStates panel_activate_anim");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_activate_anim")));
		}

		public void panelStates_panel_activate_anim_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_activate_anim");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_activate_anim")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_activate_anim"));
			}
        }

        /// <summary>
        /// Three fly_anim events exist for this machine: panel_gifts_fly_anim,
        /// panel_regular_fly_anim and panel_active_fly_anim, one for each of the three plain mode
        /// names. Adding a mode in the scene means adding its plain sender and its fly sender.
        /// </summary>
        public void panelStates_panel_active_fly_anim()
		{
			Log.Info("Sending event panelStates panel_active_fly_anim");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active_fly_anim")));
		}

		public void panelStates_panel_active_fly_anim_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_active_fly_anim");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active_fly_anim")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_active_fly_anim"));
			}
        }

        /// <summary>
        /// panel_regular is the last of the nine events this class sends to _panelStates.
        /// </summary>
        public void panelStates_panel_regular()
		{
			Log.Info("Sending event panelStates panel_regular");
			ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
		}

		public void panelStates_panel_regular_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event panelStates panel_regular");
				ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular"));
			}
        }

        /// <summary>
        /// These events go to the _giftsStates machine, which is found under _panelStates.
        /// </summary>
        public void giftsStates_gift_last()
		{
			Log.Info("Sending event giftsStates gift_last");
			// _giftsStates was searched under _panelStates. gift_last and gift_regular are the
			// only two events exposed for it, and this class holds no gift count, so the caller
			// decides which one to send.
			ContextMarshaller.MarshalAsync(Game, () => _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_last")));
		}

		public void giftsStates_gift_last_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event giftsStates gift_last");
				ContextMarshaller.Marshal(Game, () => _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_last")));
			}
			else
			{
				_giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_last"));
			}
        }

        public void giftsStates_gift_regular()
		{
			Log.Info("Sending event giftsStates gift_regular");
			ContextMarshaller.MarshalAsync(Game, () => _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_regular")));
		}

		public void giftsStates_gift_regular_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event giftsStates gift_regular");
				ContextMarshaller.Marshal(Game, () => _giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_regular")));
			}
			else
			{
				_giftsStates.StateMachine.SendEvent(new ParamEvent<string>("gift_regular"));
			}
        }

        /// <summary>
        /// The event names spell "elipse" as written. A corrected spelling would not match the
        /// scene's event.
        /// </summary>
        public void indicator_indicator_circle_show()
		{
			Log.Info("Sending event indicator indicator_circle_show");
			// _indicator also parents the _value text node and is itself searched under
			// _panelStates. These events change only the indicator's state machine; nothing in
			// this class writes the text of _value, which is reachable through the Value accessor.
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")));
		}

		public void indicator_indicator_circle_show_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_circle_show");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show"));
			}
        }

        public void indicator_indicator_elipse_static()
		{
			Log.Info("Sending event indicator indicator_elipse_static");
			// For each shape there is a show event and a static event. elipse_static and
			// elipse_show are separate strings, so sending one does not imply the other.
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")));
		}

		public void indicator_indicator_elipse_static_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_elipse_static");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static"));
			}
        }

        public void indicator_indicator_elipse_show()
		{
			Log.Info("Sending event indicator indicator_elipse_show");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")));
		}

		public void indicator_indicator_elipse_show_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_elipse_show");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show"));
			}
        }

        public void indicator_indicator_circle_static()
		{
			Log.Info("Sending event indicator indicator_circle_static");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")));
		}

		public void indicator_indicator_circle_static_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_circle_static");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static"));
			}
        }

        /// <summary>
        /// circle_to_elipse is the only shape transition exposed for this machine; there is no
        /// elipse_to_circle sender in this class. Moving back to the circle is done with the circle
        /// show or static event.
        /// </summary>
        public void indicator_indicator_circle_to_elipse()
		{
			Log.Info("Sending event indicator indicator_circle_to_elipse");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")));
		}

		public void indicator_indicator_circle_to_elipse_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_circle_to_elipse");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse"));
			}
        }

        /// <summary>
        /// indicator_hide names no shape. It is the only hide event for this machine and the sixth
        /// and last indicator sender.
        /// </summary>
        public void indicator_indicator_hide()
		{
			Log.Info("Sending event indicator indicator_hide");
			ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
		}

		public void indicator_indicator_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event indicator indicator_hide");
				ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
			}
			else
			{
				_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
			}
        }

        /// <summary>
        /// These events go to the _timerPanelStates machine. The timer text node lives inside
        /// _timerStates, which is a child of this machine's node.
        /// </summary>
        public void timerPanelStates_panel_btn_to_timer()
		{
			Log.Info("Sending event timerPanelStates panel_btn_to_timer");
			// _timerPanelStates was searched under _panelStates, and _timerStates under it.
			// Together with panel_timer_to_btn, this forms the pair of transition events for this
			// machine, while panel_btn and panel_timer below are the plain events.
			ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
		}

		public void timerPanelStates_panel_btn_to_timer_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event timerPanelStates panel_btn_to_timer");
				ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
			}
			else
			{
				_timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer"));
			}
        }

        public void timerPanelStates_panel_btn()
		{
			Log.Info("Sending event timerPanelStates panel_btn");
			ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
		}

		public void timerPanelStates_panel_btn_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event timerPanelStates panel_btn");
				ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
			}
			else
			{
				_timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn"));
			}
        }

        /// <summary>
        /// This is the reverse of panel_btn_to_timer. As with the other transition pairs, each
        /// direction is its own string.
        /// </summary>
        public void timerPanelStates_panel_timer_to_btn()
		{
			Log.Info("Sending event timerPanelStates panel_timer_to_btn");
			ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
		}

		public void timerPanelStates_panel_timer_to_btn_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event timerPanelStates panel_timer_to_btn");
				ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
			}
			else
			{
				_timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn"));
			}
        }

        public void timerPanelStates_panel_timer()
		{
			Log.Info("Sending event timerPanelStates panel_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
		}

		public void timerPanelStates_panel_timer_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event timerPanelStates panel_timer");
				ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
			}
			else
			{
				_timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer"));
			}
        }

        /// <summary>
        /// These events go to the _timerStates machine, which is nested inside _timerPanelStates.
        /// Each machine receives only the events sent to its own node.
        /// </summary>
        public void timerStates_last_day_timer()
		{
			Log.Info("Sending event timerStates last_day_timer");
			// _timerText was searched under _timerStates. These senders change only the machine;
			// nothing in this class writes to _timerText, so the timer's text keeps whatever value
			// was last assigned to that node.
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}

		public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event timerStates last_day_timer");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
        }

        /// <summary>
        /// default_timer and last_day_timer are the two events exposed for _timerStates. The caller
        /// chooses between them, since this class does not read any time value.
        /// </summary>
        public void timerStates_default_timer()
		{
			Log.Info("Sending event timerStates default_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}

		public void timerStates_default_timer_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event timerStates default_timer");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
        }

        /// <summary>
        /// All cup events go to the single _cupsAnimStates machine. Cups 1, 2 and 3 and "another"
        /// share that machine and differ only by the event name.
        /// </summary>
        public void cupsAnimStates_cup_2_downgrade()
		{
			Log.Info("Sending event cupsAnimStates cup_2_downgrade");
			// Each cup id, 1, 2, 3 and "another", has the same five suffixes: upgrade, downgrade,
			// static, hide and empty. That gives twenty events on this one machine, all of them
			// distinct strings.
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_downgrade")));
		}

		public void cupsAnimStates_cup_2_downgrade_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_2_downgrade");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_downgrade")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_downgrade"));
			}
        }

        public void cupsAnimStates_cup_2_static()
		{
			Log.Info("Sending event cupsAnimStates cup_2_static");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_static")));
		}

		public void cupsAnimStates_cup_2_static_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_2_static");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_static")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_static"));
			}
        }

        public void cupsAnimStates_cup_2_upgrade()
		{
			Log.Info("Sending event cupsAnimStates cup_2_upgrade");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_upgrade")));
		}

		public void cupsAnimStates_cup_2_upgrade_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_2_upgrade");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_upgrade")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_upgrade"));
			}
        }

        public void cupsAnimStates_cup_2_hide()
		{
			Log.Info("Sending event cupsAnimStates cup_2_hide");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_hide")));
		}

		public void cupsAnimStates_cup_2_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_2_hide");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_hide")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_hide"));
			}
        }

        public void cupsAnimStates_cup_2_empty()
		{
			Log.Info("Sending event cupsAnimStates cup_2_empty");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_empty")));
		}

		public void cupsAnimStates_cup_2_empty_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_2_empty");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_empty")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_2_empty"));
			}
        }

        /// <summary>
        /// Cup 1 senders come after cup 2 in this file. The order of methods has no effect on the
        /// machine; only the strings sent and the order in which callers send them matter.
        /// </summary>
        public void cupsAnimStates_cup_1_upgrade()
		{
			Log.Info("Sending event cupsAnimStates cup_1_upgrade");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_upgrade")));
		}

		public void cupsAnimStates_cup_1_upgrade_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_1_upgrade");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_upgrade")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_upgrade"));
			}
        }

        public void cupsAnimStates_cup_1_downgrade()
		{
			Log.Info("Sending event cupsAnimStates cup_1_downgrade");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_downgrade")));
		}

		public void cupsAnimStates_cup_1_downgrade_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_1_downgrade");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_downgrade")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_downgrade"));
			}
        }

        public void cupsAnimStates_cup_1_hide()
		{
			Log.Info("Sending event cupsAnimStates cup_1_hide");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_hide")));
		}

		public void cupsAnimStates_cup_1_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_1_hide");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_hide")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_hide"));
			}
        }

        public void cupsAnimStates_cup_1_static()
		{
			Log.Info("Sending event cupsAnimStates cup_1_static");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_static")));
		}

		public void cupsAnimStates_cup_1_static_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_1_static");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_static")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_static"));
			}
        }

        /// <summary>
        /// _userPlaceText was searched under _cupsAnimStates. Like the other text nodes, nothing in
        /// this class writes it, so the cup events never change the text it shows.
        /// </summary>
        public void cupsAnimStates_cup_1_empty()
		{
			Log.Info("Sending event cupsAnimStates cup_1_empty");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_empty")));
		}

		public void cupsAnimStates_cup_1_empty_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_1_empty");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_empty")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_1_empty"));
			}
        }

        /// <summary>
        /// "another" takes the place of a number in these names, and the string is sent exactly as
        /// cup_another_static, with no numeric id.
        /// </summary>
        public void cupsAnimStates_cup_another_static()
		{
			Log.Info("Sending event cupsAnimStates cup_another_static");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_static")));
		}

		public void cupsAnimStates_cup_another_static_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_another_static");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_static")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_static"));
			}
        }

        public void cupsAnimStates_cup_another_downgrade()
		{
			Log.Info("Sending event cupsAnimStates cup_another_downgrade");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_downgrade")));
		}

		public void cupsAnimStates_cup_another_downgrade_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_another_downgrade");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_downgrade")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_downgrade"));
			}
        }

        public void cupsAnimStates_cup_another_upgrade()
		{
			Log.Info("Sending event cupsAnimStates cup_another_upgrade");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_upgrade")));
		}

		public void cupsAnimStates_cup_another_upgrade_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_another_upgrade");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_upgrade")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_upgrade"));
			}
        }

        public void cupsAnimStates_cup_another_hide()
		{
			Log.Info("Sending event cupsAnimStates cup_another_hide");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_hide")));
		}

		public void cupsAnimStates_cup_another_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_another_hide");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_hide")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_hide"));
			}
        }

        public void cupsAnimStates_cup_another_empty()
		{
			Log.Info("Sending event cupsAnimStates cup_another_empty");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_empty")));
		}

		public void cupsAnimStates_cup_another_empty_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_another_empty");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_empty")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_another_empty"));
			}
        }

        public void cupsAnimStates_cup_3_hide()
		{
			Log.Info("Sending event cupsAnimStates cup_3_hide");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_hide")));
		}

		public void cupsAnimStates_cup_3_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_3_hide");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_hide")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_hide"));
			}
        }

        public void cupsAnimStates_cup_3_downgrade()
		{
			Log.Info("Sending event cupsAnimStates cup_3_downgrade");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_downgrade")));
		}

		public void cupsAnimStates_cup_3_downgrade_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_3_downgrade");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_downgrade")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_downgrade"));
			}
        }

        public void cupsAnimStates_cup_3_upgrade()
		{
			Log.Info("Sending event cupsAnimStates cup_3_upgrade");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_upgrade")));
		}

		public void cupsAnimStates_cup_3_upgrade_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_3_upgrade");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_upgrade")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_upgrade"));
			}
        }

        public void cupsAnimStates_cup_3_static()
		{
			Log.Info("Sending event cupsAnimStates cup_3_static");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_static")));
		}

		public void cupsAnimStates_cup_3_static_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_3_static");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_static")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_static"));
			}
        }

        /// <summary>
        /// cup_3_empty is the last of the twenty cup events. Any new cup id added to the scene
        /// needs its own set of senders here, since nothing builds these names from a number.
        /// </summary>
        public void cupsAnimStates_cup_3_empty()
		{
			Log.Info("Sending event cupsAnimStates cup_3_empty");
			ContextMarshaller.MarshalAsync(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_empty")));
		}

		public void cupsAnimStates_cup_3_empty_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event cupsAnimStates cup_3_empty");
				ContextMarshaller.Marshal(Game, () => _cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_empty")));
			}
			else
			{
				_cupsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("cup_3_empty"));
			}
        }

        /// <summary>
        /// All tooltip events go to the _tooltipStates machine. Show and hide are separate events
        /// per tooltip kind, and hide_tooltip is its own event.
        /// </summary>
        public void tooltipStates_tooltip_leadingHide()
		{
			Log.Info("Sending event tooltipStates tooltip_leadingHide");
			// Five tooltip kinds use a "tooltip_" prefix with Show or Hide at the end: leading,
			// lastHour, reward, playSlot and live. The multiline pair puts show_ or hide_ first,
			// and hide_tooltip names no kind, so searches by pattern must allow for all three
			// forms.
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_leadingHide")));
		}

		public void tooltipStates_tooltip_leadingHide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_leadingHide");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_leadingHide")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_leadingHide"));
			}
        }

        public void tooltipStates_tooltip_lastHourHide()
		{
			Log.Info("Sending event tooltipStates tooltip_lastHourHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_lastHourHide")));
		}

		public void tooltipStates_tooltip_lastHourHide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_lastHourHide");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_lastHourHide")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_lastHourHide"));
			}
        }

        public void tooltipStates_show_game_multilineTooltip()
		{
			Log.Info("Sending event tooltipStates show_game_multilineTooltip");
			// _slotName and _multilineText were searched under _tooltipStates, and
			// _tooltipPlaceholder beside it under _collapsePanelStates. These senders change only
			// the machine; nothing in this class sets the text of those nodes.
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")));
		}

		public void tooltipStates_show_game_multilineTooltip_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates show_game_multilineTooltip");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip"));
			}
        }

        public void tooltipStates_hide_game_multilineTooltip()
		{
			Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")));
		}

		public void tooltipStates_hide_game_multilineTooltip_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip"));
			}
        }

        /// <summary>
        /// The tooltip show and hide events are sent separately. Nothing here pairs a show with a
        /// later hide, so a caller that shows a tooltip is responsible for hiding it.
        /// </summary>
        public void tooltipStates_tooltip_lastHourShow()
		{
			Log.Info("Sending event tooltipStates tooltip_lastHourShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_lastHourShow")));
		}

		public void tooltipStates_tooltip_lastHourShow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_lastHourShow");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_lastHourShow")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_lastHourShow"));
			}
        }

        public void tooltipStates_tooltip_leadingShow()
		{
			Log.Info("Sending event tooltipStates tooltip_leadingShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_leadingShow")));
		}

		public void tooltipStates_tooltip_leadingShow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_leadingShow");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_leadingShow")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_leadingShow"));
			}
        }

        public void tooltipStates_tooltip_rewardHide()
		{
			Log.Info("Sending event tooltipStates tooltip_rewardHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_rewardHide")));
		}

		public void tooltipStates_tooltip_rewardHide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_rewardHide");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_rewardHide")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_rewardHide"));
			}
        }

        public void tooltipStates_tooltip_playSlotHide()
		{
			Log.Info("Sending event tooltipStates tooltip_playSlotHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_playSlotHide")));
		}

		public void tooltipStates_tooltip_playSlotHide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_playSlotHide");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_playSlotHide")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_playSlotHide"));
			}
        }

        public void tooltipStates_tooltip_liveHide()
		{
			Log.Info("Sending event tooltipStates tooltip_liveHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_liveHide")));
		}

		public void tooltipStates_tooltip_liveHide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_liveHide");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_liveHide")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_liveHide"));
			}
        }

        public void tooltipStates_tooltip_playSlotShow()
		{
			Log.Info("Sending event tooltipStates tooltip_playSlotShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_playSlotShow")));
		}

		public void tooltipStates_tooltip_playSlotShow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_playSlotShow");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_playSlotShow")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_playSlotShow"));
			}
        }

        public void tooltipStates_tooltip_rewardShow()
		{
			Log.Info("Sending event tooltipStates tooltip_rewardShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_rewardShow")));
		}

		public void tooltipStates_tooltip_rewardShow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_rewardShow");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_rewardShow")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_rewardShow"));
			}
        }

        public void tooltipStates_tooltip_liveShow()
		{
			Log.Info("Sending event tooltipStates tooltip_liveShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_liveShow")));
		}

		public void tooltipStates_tooltip_liveShow_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates tooltip_liveShow");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_liveShow")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_liveShow"));
			}
        }

        /// <summary>
        /// hide_tooltip is the thirteenth and last tooltip event. It is a separate string from
        /// every kind-specific hide above.
        /// </summary>
        public void tooltipStates_hide_tooltip()
		{
			Log.Info("Sending event tooltipStates hide_tooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
		}

		public void tooltipStates_hide_tooltip_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event tooltipStates hide_tooltip");
				ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
			}
        }

        /// <summary>
        /// "up2" is a separate event from "up" on the same arrow button machine.
        /// </summary>
        public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			// _arrowBtn was searched under _collapsePanelStates, not under _modes like _panelBtn.
			// The two buttons sit in different subtrees even though both raise click events
			// through this class.
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}

		public void arrowBtn_up2_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
        }

        public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			// This sends the same "dis" string as panelBtn_dis, but to _arrowBtn's own machine.
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void arrowBtn_dis_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }

        public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void arrowBtn_up_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }

        #endregion

		#region Action handlers

		/// <summary>
		/// This is subscribed to _panelBtn.Clicked in InitializeComponent. An override that skips
		/// base never raises panelBtnClicked. The null check covers the case where no one has
		/// subscribed.
		/// </summary>
		protected virtual void OnpanelBtnClicked()
		{
			// This logs at Info level before the event is raised, so the line appears on every
			// click even when no one has subscribed.
			Log.Info("panelBtnClicked");
			// The event is read twice, once in the check and once in the call. A subscriber
			// removed between the two reads on another thread would make the second read null.
			if (panelBtnClicked != null)
			{
				// The subscribers of an Action event run one after another on this same thread, in
				// the order they subscribed. An exception from one of them propagates out of this
				// handler, and the subscribers after it do not run.
				panelBtnClicked();
			}
		}

		/// <summary>
		/// This is subscribed to _arrowBtn.Clicked. An override must call base for arrowBtnClicked
		/// to fire.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			// This is the same check as in the panel handler. With no subscribers, the click is
			// logged and then goes no further.
			if (arrowBtnClicked != null)
			{
				arrowBtnClicked();
			}
		}

		#endregion

		#region Scene Node accessors

        /// <summary>
        /// All accessors return the nodes found at construction. After a constructor that did not
        /// throw, none of them is null.
        /// </summary>
        public Node SceneRoot
        {
            // _root is the node passed to the constructor, now a child of this view. It is not the
            // view itself, so the bounds and children of the two are separate.
            get { return _root; }
        }

        public Node CollectStates
        {
            get { return _collectStates; }
        }

        public BitmapTextNode FlyText
        {
            get { return _flyText; }
        }

        public Node IconHolder
        {
            get { return _iconHolder; }
        }

        public Node SnowflakeHolder
        {
            get { return _snowflakeHolder; }
        }

        public Node CollapsePanelStates
        {
            get { return _collapsePanelStates; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public Node FlyHolder
        {
            get { return _flyHolder; }
        }

        public ButtonNode PanelBtn
        {
            // The button's Clicked event is already subscribed by this class. A caller may add its
            // own handlers to it directly, but those run without the Info log line and without
            // raising panelBtnClicked.
            get { return _panelBtn; }
        }

        public Node PanelStates
        {
            get { return _panelStates; }
        }

        public Node GiftsStates
        {
            get { return _giftsStates; }
        }

        public Node Indicator
        {
            get { return _indicator; }
        }

        public BitmapTextNode Value
        {
            // Value exposes the text node under _indicator. Setting its text does not send any
            // indicator event, so the text and the indicator's state are changed independently.
            get { return _value; }
        }

        public Node TimerPanelStates
        {
            get { return _timerPanelStates; }
        }

        public Node TimerStates
        {
            get { return _timerStates; }
        }

        public BitmapTextNode TimerText
        {
            get { return _timerText; }
        }

        public Node CupsAnimStates
        {
            get { return _cupsAnimStates; }
        }

        public BitmapTextNode UserPlaceText
        {
            get { return _userPlaceText; }
        }

        public Node BG
        {
            get { return _bG; }
        }

        public RenderTargetOutputNode RTMain
        {
            // _rTMain was searched under _bG, and _indicatorProgress under _rTMain, so the
            // progress bar lies inside the subtree of this RenderTargetOutputNode.
            get { return _rTMain; }
        }

        public ProgressBarNode IndicatorProgress
        {
            get { return _indicatorProgress; }
        }

        public Node TooltipPlaceholder
        {
            get { return _tooltipPlaceholder; }
        }

        public Node TooltipStates
        {
            get { return _tooltipStates; }
        }

        public BitmapTextNode SlotName
        {
            get { return _slotName; }
        }

        public MultilineBitmapTextNode MultilineText
        {
            get { return _multilineText; }
        }

        public ButtonNode ArrowBtn
        {
            // This is the last field assigned during construction.
            get { return _arrowBtn; }
        }

        #endregion

		#region Events

		/// <summary>
		/// Raised from OnpanelBtnClicked with no arguments, on whatever thread the button raises
		/// Clicked.
		/// </summary>
		public event Action panelBtnClicked;
		/// <summary>
		/// This follows the same rules as panelBtnClicked and is raised from OnarrowBtnClicked
		/// after its Info log line.
		/// </summary>
		public event Action arrowBtnClicked;

		#endregion


		#region Protected fields
        /// <summary>
        /// These fields are set once by InitializeComponent. A subclass that reassigns _panelBtn or
        /// _arrowBtn leaves the click handlers on the old nodes, and Dispose then unsubscribes from
        /// the new ones.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// This field and _collapsePanelStates are the only fields searched directly from _root.
        /// Every other field hangs off one of them or off a field found under them.
        /// </summary>
        protected Node _collectStates;
        protected BitmapTextNode _flyText;
        protected Node _iconHolder;
        protected Node _snowflakeHolder;
        protected Node _collapsePanelStates;
        protected Node _modes;
        protected Node _flyHolder;
        /// <summary>
        /// _panelBtn is also a search scope, as the parent of _panelStates. A scene where
        /// panelStates lies outside the button fails verification, even if a node of that name
        /// exists elsewhere.
        /// </summary>
        protected ButtonNode _panelBtn;
        protected Node _panelStates;
        protected Node _giftsStates;
        protected Node _indicator;
        protected BitmapTextNode _value;
        protected Node _timerPanelStates;
        protected Node _timerStates;
        protected BitmapTextNode _timerText;
        protected Node _cupsAnimStates;
        protected BitmapTextNode _userPlaceText;
        protected Node _bG;
        protected RenderTargetOutputNode _rTMain;
        protected ProgressBarNode _indicatorProgress;
        protected Node _tooltipPlaceholder;
        protected Node _tooltipStates;
        protected BitmapTextNode _slotName;
        protected MultilineBitmapTextNode _multilineText;
        /// <summary>
        /// This field is assigned in the final lookup, so it is null whenever any earlier lookup
        /// threw.
        /// </summary>
        protected ButtonNode _arrowBtn;
		#endregion

		#region Private interface
		/// <summary>
		/// The logger is static, so all instances share one log name.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("Tournaments_panelViewBase", null);

		/// <summary>
		/// Handlers are removed before base.Dispose runs. The null checks cover a view whose
		/// construction threw before the buttons were found.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The method group makes a new delegate here, but delegates to the same method on the
			// same target compare equal, so this removes the handler added in InitializeComponent.
			if(_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
			if(_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			// Both unsubscribe steps run whether disposing is true or false, and base.Dispose
			// always receives the same flag afterwards.
			base.Dispose(disposing);
		}
		#endregion
    }
}
