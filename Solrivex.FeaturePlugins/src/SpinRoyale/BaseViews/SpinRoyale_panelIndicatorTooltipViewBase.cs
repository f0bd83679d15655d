/*
 * Wraps a scene root as a tooltip view. The constructor copies the root's bounds, adopts the root
 * as a child and looks up four named descendants into protected fields, throwing if any is absent.
 * The properties expose those fields. Each event method posts one fixed event name to the state
 * machine of either leftIndicatorPosition or tooltipStates, going through ContextMarshaller with
 * the Game taken from the base node. The lookups finish inside the constructor, so every event
 * method can rely on its field being set, and no method in this class reassigns the fields
 * afterwards.
 */
using Pulse.Scene;

using Solrivex.Common.View;

using Pulse;
using Pulse.Events;



namespace Solrivex.FeaturePlugins.SpinRoyale.BaseViews
{
    /// <summary>
    /// Looks up the tooltip panel's nodes by name and sends named events to their state machines.
    /// Each event has an async version, and a sync version that can optionally skip marshalling.
    /// </summary>
    public class SpinRoyale_panelIndicatorTooltipViewBase : Node
    {
        /// <summary>
        /// A single static logger is shared by every instance of this view, so entries from several
        /// tooltip instances appear under the same category and cannot be told apart by logger
        /// name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SpinRoyale_panelIndicatorTooltipViewBase");

        // Root
        protected Node _root;

        /// <summary>
        /// Returns the node passed to the constructor. After construction that node is a child of
        /// this view, so the property and the child list refer to the same object.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        // tooltipPlaceholder
        protected Node _tooltipPlaceholder;

        /// <summary>
        /// Found by name under the root. It is never null on a constructed instance, because a
        /// failed lookup throws out of the constructor.
        /// </summary>
        public Node TooltipPlaceholder
        {
            get { return _tooltipPlaceholder; }
        }
        // leftIndicatorPosition
        protected Node _leftIndicatorPosition;

        /// <summary>
        /// Plays two roles: its state machine receives the leftIndicator_ events, and it is the
        /// node under which tooltipStates is searched. Moving tooltipStates elsewhere in the scene
        /// would make construction throw.
        /// </summary>
        public Node LeftIndicatorPosition
        {
            get { return _leftIndicatorPosition; }
        }
        // tooltipStates
        protected Node _tooltipStates;

        /// <summary>
        /// Its state machine receives every tooltipStates_ event below. It is resolved only under
        /// leftIndicatorPosition, not from the root.
        /// </summary>
        public Node TooltipStates
        {
            get { return _tooltipStates; }
        }
        // multilineText
        protected MultilineBitmapTextNode _multilineText;

        /// <summary>
        /// Resolved under tooltipStates and typed as MultilineBitmapTextNode, so a node with the
        /// right name but another type also counts as missing. Nothing in this class writes to it.
        /// </summary>
        public MultilineBitmapTextNode MultilineText
        {
            get { return _multilineText; }
        }



        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager before the body runs, so a
        /// null root fails there rather than at the bounds copy.
        /// </summary>
        public SpinRoyale_panelIndicatorTooltipViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Takes over the root's bounds before adopting it as a child, so this node covers the
            // same area as the scene it wraps.
            this.BoundingRect = root.BoundingRect;

            // The root is attached before the lookups run. If a lookup throws, the root is already
            // a child of this half-built node, which the caller never receives.
            this.AddChild(root);

            // This is the last step of the constructor, so a ViewVerificationException propagates
            // to whoever creates the view, and no instance exists without all four fields set.
            this.InitializeComponent(root);

        }

        /// <summary>
        /// Adds only a trace entry before handing over to the base implementation.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry before handing over to the base implementation. The node fields
        /// are left set after deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up each node by name and throws if one is missing, so a broken scene fails when
        /// constructed instead of on a later state change. tooltipStates is searched under
        /// leftIndicatorPosition, and multilineText under tooltipStates, so that nesting must stay
        /// in the scene.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            this._root = root;
            this._tooltipPlaceholder = this._root.BfSearch<Node>("tooltipPlaceholder");

            if (this._tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            this._leftIndicatorPosition = this._root.BfSearch<Node>("leftIndicatorPosition");

            if (this._leftIndicatorPosition == null) throw new ViewVerificationException("Can not find field _leftIndicatorPosition");
            this._tooltipStates = this._leftIndicatorPosition.BfSearch<Node>("tooltipStates");

            if (this._tooltipStates == null) throw new ViewVerificationException("Can not find field _tooltipStates");
            this._multilineText = this._tooltipStates.BfSearch<MultilineBitmapTextNode>("multilineText");

            if (this._multilineText == null) throw new ViewVerificationException("Can not find field _multilineText");
        }



        #region States
        #region leftIndicatorPosition
        /// <summary>
        /// The log line is written on the caller's thread when the event is queued, not when the
        /// state machine handles it. Log order can therefore differ from the order in which events
        /// take effect.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse()
        {
            Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");

            // Queues the event on the game context and returns without waiting for it to be
            // handled.
            ContextMarshaller.MarshalAsync(Game, () => { this._leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")); });
        }
        /// <summary>
        /// With marshal true, the call waits until the event runs on the game context. With marshal
        /// false, the event is sent on the calling thread, which must already be the game context,
        /// and nothing is logged.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse_Sync(bool marshal = true)
        {
            // The flag only chooses how the event reaches the state machine. The event name and
            // the target node are the same on both paths.
            if (marshal)
            {
                Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");

                ContextMarshaller.Marshal(Game, () => { this._leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")); });
            }
            else
            {

                this._leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse"));
            }
        }

        /// <summary>
        /// Uses the same state machine as collapse, so the state that results depends on which of
        /// the two events it handled last.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_default()
        {
            Log.Info("Sending event leftIndicatorPosition leftIndicator_default");

            ContextMarshaller.MarshalAsync(Game, () => { this._leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")); });
        }
        /// <summary>
        /// With marshal false, this is the only way to send leftIndicator_default without a log
        /// entry.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leftIndicatorPosition leftIndicator_default");

                ContextMarshaller.Marshal(Game, () => { this._leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")); });
            }
            else
            {

                this._leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default"));
            }
        }


        #endregion
        #region tooltipStates
        /// <summary>
        /// Every tooltipStates method sends its event name as given. Each name must match a
        /// transition in the scene's state machine, or the event has no effect.
        /// </summary>
        public void tooltipStates_hide_left_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates hide_left_game_multilineTooltip");

            // The event object is created inside the lambda, so it is built on the game context
            // when the queued work runs, not on the calling thread.
            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_game_multilineTooltip")); });
        }
        /// <summary>
        /// Follows the same pattern as the leftIndicatorPosition Sync methods, but targets the
        /// tooltipStates state machine.
        /// </summary>
        public void tooltipStates_hide_left_game_multilineTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_left_game_multilineTooltip");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_game_multilineTooltip")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_game_multilineTooltip"));
            }
        }

        /// <summary>
        /// hide_game_multilineTooltip is a different string from hide_left_game_multilineTooltip,
        /// so the state machine receives them as separate events.
        /// </summary>
        public void tooltipStates_hide_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_multilineTooltip");

            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")); });
        }
        public void tooltipStates_hide_game_multilineTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_multilineTooltip");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip"));
            }
        }

        /// <summary>
        /// Sends the non-left show event. The left variant is show_left_game_multilineTooltip
        /// further down, and the two names differ only by the left segment.
        /// </summary>
        public void tooltipStates_show_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_multilineTooltip");

            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")); });
        }
        public void tooltipStates_show_game_multilineTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_multilineTooltip");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip"));
            }
        }

        /// <summary>
        /// Sends tooltip_YouDidItShow, which has its own hide counterpart, tooltip_YouDidItHide,
        /// and left variants of both.
        /// </summary>
        public void tooltipStates_tooltip_YouDidItShow()
        {
            Log.Info("Sending event tooltipStates tooltip_YouDidItShow");

            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItShow")); });
        }
        public void tooltipStates_tooltip_YouDidItShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_YouDidItShow");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItShow")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItShow"));
            }
        }

        /// <summary>
        /// The left show event is sent to the same tooltipStates machine as the non-left one. Only
        /// the name selects the behavior.
        /// </summary>
        public void tooltipStates_show_left_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates show_left_game_multilineTooltip");

            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_game_multilineTooltip")); });
        }
        public void tooltipStates_show_left_game_multilineTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_left_game_multilineTooltip");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_game_multilineTooltip")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_game_multilineTooltip"));
            }
        }

        /// <summary>
        /// The left variant of tooltip_YouDidItShow, sent as its own string to tooltipStates.
        /// </summary>
        public void tooltipStates_tooltip_left_YouDidItShow()
        {
            Log.Info("Sending event tooltipStates tooltip_left_YouDidItShow");

            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItShow")); });
        }
        public void tooltipStates_tooltip_left_YouDidItShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_left_YouDidItShow");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItShow")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItShow"));
            }
        }

        /// <summary>
        /// Pairs by name with tooltip_left_YouDidItShow above. It goes to the same state machine as
        /// every other tooltipStates event.
        /// </summary>
        public void tooltipStates_tooltip_left_YouDidItHide()
        {
            Log.Info("Sending event tooltipStates tooltip_left_YouDidItHide");

            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItHide")); });
        }
        public void tooltipStates_tooltip_left_YouDidItHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_left_YouDidItHide");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItHide")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItHide"));
            }
        }

        /// <summary>
        /// The non-left hide counterpart of tooltip_YouDidItShow.
        /// </summary>
        public void tooltipStates_tooltip_YouDidItHide()
        {
            Log.Info("Sending event tooltipStates tooltip_YouDidItHide");

            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItHide")); });
        }
        public void tooltipStates_tooltip_YouDidItHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_YouDidItHide");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItHide")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItHide"));
            }
        }

        /// <summary>
        /// hide_tooltip is a separate event name from the specific hide events above, and its
        /// effect depends on the transitions defined in the scene.
        /// </summary>
        public void tooltipStates_hide_tooltip()
        {
            Log.Info("Sending event tooltipStates hide_tooltip");

            ContextMarshaller.MarshalAsync(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
        }
        /// <summary>
        /// With marshal false, no log entry is written and the event is sent directly, so this call
        /// must already be on the game context.
        /// </summary>
        public void tooltipStates_hide_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_tooltip");

                ContextMarshaller.Marshal(Game, () => { this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
            }
            else
            {

                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }


        #endregion

        #endregion


    }
}
