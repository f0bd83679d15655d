/*
 * Wraps an already-built scene subtree as a view node and gives code a typed way to drive it. The
 * constructor adopts the given root as a child, then finds six group nodes named
 * ContinuesPurchaseStates_0 to _5 and, inside each, a ButtonNode named btnPurchaseTooltip. It
 * throws ViewVerificationException as soon as one is missing. Callers change the visuals by
 * sending string events to a node's StateMachine: step_0, step_1, step_2 and hide for groups,
 * hover and up for buttons. Each event can go through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or straight to the state machine. Button clicks flow the other way:
 * each button's Clicked reaches a protected virtual handler that logs and raises a matching public
 * Action event, and Dispose detaches those handlers before the base node is disposed.
 */
using System;
using MetroLog;

using Pulse.Components;
using Pulse.Media;
using Pulse.Scene;
using Solrivex.Common;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// All twelve nodes, the six groups and their six buttons, are looked up once in the
    /// constructor and kept in protected fields. The public properties only read those fields, and
    /// every event-sending method reads them again when its send actually runs. A subclass that
    /// reassigns a field therefore redirects both the property and later sends.
    /// </summary>
    public class PopupsPaymentPageContinuesPurchaseViewBase : Node
    {
        /// <summary>
        /// A single logger shared by all instances, keyed by a fixed name string. Lifecycle steps
        /// log at Trace level, while event sends and clicks log at Info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPageContinuesPurchaseViewBase", null);
        /// <summary>
        /// This is the same node passed to the constructor. It is set first in InitializeComponent
        /// because every group lookup starts from it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Returns the wrapped content root, which the constructor has also added as a child of
        /// this node.
        /// </summary>
        public Node SceneRoot {
            get {
                return _root;
            }
        }
        /// <summary>
        /// Group 5's node; its StateMachine receives step_0, step_1, step_2 and hide from the
        /// ContinuesPurchaseStates_5_* methods.
        /// </summary>
        protected Node _continuesPurchaseStates_5;
        public Node ContinuesPurchaseStates_5 {
            get {
                return _continuesPurchaseStates_5;
            }
        }
        /// <summary>
        /// Group 5's button. It is found by searching from the group 5 node, not from _root, and
        /// its Clicked is what raises ContinuesPurchaseStates_5btnPurchaseTooltipClicked.
        /// </summary>
        protected ButtonNode _continuesPurchaseStates_5btnPurchaseTooltip;
        public ButtonNode ContinuesPurchaseStates_5btnPurchaseTooltip {
            get {
                return _continuesPurchaseStates_5btnPurchaseTooltip;
            }
        }
        /// <summary>
        /// Group 4's node, second in lookup order after group 5.
        /// </summary>
        protected Node _continuesPurchaseStates_4;
        public Node ContinuesPurchaseStates_4 {
            get {
                return _continuesPurchaseStates_4;
            }
        }
        /// <summary>
        /// Group 4's button. It has the same scene name as the other five buttons and is told apart
        /// only by being searched from group 4's node.
        /// </summary>
        protected ButtonNode _continuesPurchaseStates_4btnPurchaseTooltip;
        public ButtonNode ContinuesPurchaseStates_4btnPurchaseTooltip {
            get {
                return _continuesPurchaseStates_4btnPurchaseTooltip;
            }
        }
        /// <summary>
        /// Group 3's node; like the others, its getter does no lookup and just returns what
        /// InitializeComponent stored.
        /// </summary>
        protected Node _continuesPurchaseStates_3;
        public Node ContinuesPurchaseStates_3 {
            get {
                return _continuesPurchaseStates_3;
            }
        }
        protected ButtonNode _continuesPurchaseStates_3btnPurchaseTooltip;
        public ButtonNode ContinuesPurchaseStates_3btnPurchaseTooltip {
            get {
                return _continuesPurchaseStates_3btnPurchaseTooltip;
            }
        }
        /// <summary>
        /// Group 1's node. It is looked up fourth, after 5, 4 and 3 and before 2, so the lookup
        /// order does not follow the numbering.
        /// </summary>
        protected Node _continuesPurchaseStates_1;
        public Node ContinuesPurchaseStates_1 {
            get {
                return _continuesPurchaseStates_1;
            }
        }
        protected ButtonNode _continuesPurchaseStates_1btnPurchaseTooltip;
        public ButtonNode ContinuesPurchaseStates_1btnPurchaseTooltip {
            get {
                return _continuesPurchaseStates_1btnPurchaseTooltip;
            }
        }
        /// <summary>
        /// Group 2's node, looked up fifth.
        /// </summary>
        protected Node _continuesPurchaseStates_2;
        public Node ContinuesPurchaseStates_2 {
            get {
                return _continuesPurchaseStates_2;
            }
        }
        protected ButtonNode _continuesPurchaseStates_2btnPurchaseTooltip;
        public ButtonNode ContinuesPurchaseStates_2btnPurchaseTooltip {
            get {
                return _continuesPurchaseStates_2btnPurchaseTooltip;
            }
        }
        /// <summary>
        /// Group 0's node, the last group looked up. If it is missing, every earlier group and
        /// button has already been found and stored before the exception is thrown.
        /// </summary>
        protected Node _continuesPurchaseStates_0;
        public Node ContinuesPurchaseStates_0 {
            get {
                return _continuesPurchaseStates_0;
            }
        }
        /// <summary>
        /// Group 0's button, the final lookup before any Clicked handler is attached.
        /// </summary>
        protected ButtonNode _continuesPurchaseStates_0btnPurchaseTooltip;
        public ButtonNode ContinuesPurchaseStates_0btnPurchaseTooltip {
            get {
                return _continuesPurchaseStates_0btnPurchaseTooltip;
            }
        }
        /// <summary>
        /// Raised by OnContinuesPurchaseStates_5btnPurchaseTooltipClicked on each click of group
        /// 5's button. Action carries no argument, so a subscriber knows which group was clicked
        /// only from which of the six events it joined.
        /// </summary>
        public event Action ContinuesPurchaseStates_5btnPurchaseTooltipClicked;
        public event Action ContinuesPurchaseStates_4btnPurchaseTooltipClicked;
        public event Action ContinuesPurchaseStates_3btnPurchaseTooltipClicked;
        public event Action ContinuesPurchaseStates_1btnPurchaseTooltipClicked;
        public event Action ContinuesPurchaseStates_2btnPurchaseTooltipClicked;
        /// <summary>
        /// These six events are the only outward path for clicks. The buttons' own Clicked events
        /// stay wired to this class's handlers from construction until Dispose.
        /// </summary>
        public event Action ContinuesPurchaseStates_0btnPurchaseTooltipClicked;
        /// <summary>
        /// Game and ContentManager are read from root while the base arguments are built. A null
        /// root therefore throws NullReferenceException before any of this body runs.
        /// </summary>
        public PopupsPaymentPageContinuesPurchaseViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Takes the root's bounds as this node's bounds once, at construction; nothing in this
            // class updates them afterward.
            this.BoundingRect = root.BoundingRect;
            // The root is attached before the lookups. If a lookup then throws, root has already
            // been added to this half-built node.
            AddChild(root);
            // Runs last because it needs root in place and fills every field. An exception here
            // propagates out of the constructor, so callers never receive an instance that lacks
            // any of the twelve nodes.
            InitializeComponent(root);
        }
        /// <summary>
        /// No setup is done here beyond a trace. Every lookup and click subscription already
        /// happened in the constructor, so they are in place by the time initialization runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Only traces. The click handlers stay attached through deinitialization and are removed
        /// only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// Each group is searched by name from _root, and then its button is searched from that
        /// group's node. This lets the single name btnPurchaseTooltip resolve to six different
        /// buttons. Lookups run in the order 5, 4, 3, 1, 2, 0, so the exception reports the first
        /// node missing in that order; with groups 1 and 0 both absent, for example, the message
        /// names _continuesPurchaseStates_1. Clicked handlers are attached only after all twelve
        /// lookups succeed, so a failed lookup leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _continuesPurchaseStates_5 = _root.BfSearch<Node>("ContinuesPurchaseStates_5");
            if (_continuesPurchaseStates_5 == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_5");
            _continuesPurchaseStates_5btnPurchaseTooltip = _continuesPurchaseStates_5.BfSearch<ButtonNode>("btnPurchaseTooltip");
            if (_continuesPurchaseStates_5btnPurchaseTooltip == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_5btnPurchaseTooltip");
            _continuesPurchaseStates_4 = _root.BfSearch<Node>("ContinuesPurchaseStates_4");
            if (_continuesPurchaseStates_4 == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_4");
            _continuesPurchaseStates_4btnPurchaseTooltip = _continuesPurchaseStates_4.BfSearch<ButtonNode>("btnPurchaseTooltip");
            if (_continuesPurchaseStates_4btnPurchaseTooltip == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_4btnPurchaseTooltip");
            _continuesPurchaseStates_3 = _root.BfSearch<Node>("ContinuesPurchaseStates_3");
            if (_continuesPurchaseStates_3 == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_3");
            _continuesPurchaseStates_3btnPurchaseTooltip = _continuesPurchaseStates_3.BfSearch<ButtonNode>("btnPurchaseTooltip");
            if (_continuesPurchaseStates_3btnPurchaseTooltip == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_3btnPurchaseTooltip");
            _continuesPurchaseStates_1 = _root.BfSearch<Node>("ContinuesPurchaseStates_1");
            if (_continuesPurchaseStates_1 == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_1");
            _continuesPurchaseStates_1btnPurchaseTooltip = _continuesPurchaseStates_1.BfSearch<ButtonNode>("btnPurchaseTooltip");
            if (_continuesPurchaseStates_1btnPurchaseTooltip == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_1btnPurchaseTooltip");
            _continuesPurchaseStates_2 = _root.BfSearch<Node>("ContinuesPurchaseStates_2");
            if (_continuesPurchaseStates_2 == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_2");
            _continuesPurchaseStates_2btnPurchaseTooltip = _continuesPurchaseStates_2.BfSearch<ButtonNode>("btnPurchaseTooltip");
            if (_continuesPurchaseStates_2btnPurchaseTooltip == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_2btnPurchaseTooltip");
            _continuesPurchaseStates_0 = _root.BfSearch<Node>("ContinuesPurchaseStates_0");
            if (_continuesPurchaseStates_0 == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_0");
            _continuesPurchaseStates_0btnPurchaseTooltip = _continuesPurchaseStates_0.BfSearch<ButtonNode>("btnPurchaseTooltip");
            if (_continuesPurchaseStates_0btnPurchaseTooltip == null)
                throw new ViewVerificationException("Can not find field _continuesPurchaseStates_0btnPurchaseTooltip");
            _continuesPurchaseStates_5btnPurchaseTooltip.Clicked += OnContinuesPurchaseStates_5btnPurchaseTooltipClicked;
            _continuesPurchaseStates_4btnPurchaseTooltip.Clicked += OnContinuesPurchaseStates_4btnPurchaseTooltipClicked;
            _continuesPurchaseStates_3btnPurchaseTooltip.Clicked += OnContinuesPurchaseStates_3btnPurchaseTooltipClicked;
            _continuesPurchaseStates_1btnPurchaseTooltip.Clicked += OnContinuesPurchaseStates_1btnPurchaseTooltipClicked;
            _continuesPurchaseStates_2btnPurchaseTooltip.Clicked += OnContinuesPurchaseStates_2btnPurchaseTooltipClicked;
            _continuesPurchaseStates_0btnPurchaseTooltip.Clicked += OnContinuesPurchaseStates_0btnPurchaseTooltipClicked;
        }
        /// <summary>
        /// Hands the step_1 send for group 5 to ContextMarshaller.MarshalAsync with the Game as
        /// context. The lambda captures this, so the field is read and the ParamEvent is built only
        /// when the lambda runs, not when this method is called.
        /// </summary>
        public void ContinuesPurchaseStates_5_step_1() {
            // The log entry is written before the event is handed to the marshaller, not at the
            // moment the state machine handles it.
            Log.Info("Sending event ContinuesPurchaseStates_5 step_1");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// Sends the same event as ContinuesPurchaseStates_5_step_1 but through
        /// ContextMarshaller.Marshal. Calling it with no argument takes the marshal = true path,
        /// which logs and marshals.
        /// </summary>
        public void ContinuesPurchaseStates_5_step_1_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_5 step_1");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                // The marshal = false branch skips ContextMarshaller and logging. SendEvent runs
                // inside this call on the calling thread, and any exception it throws reaches the
                // caller directly.
                _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
        /// <summary>
        /// Sends step_0 to group 5. The step methods differ only in the string they pass; what each
        /// name does is decided by the group's state machine.
        /// </summary>
        public void ContinuesPurchaseStates_5_step_0() {
            Log.Info("Sending event ContinuesPurchaseStates_5 step_0");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        /// <summary>
        /// Sync form of step_0 for group 5; its log line matches the async form word for word, so
        /// the log alone does not show which path sent the event.
        /// </summary>
        public void ContinuesPurchaseStates_5_step_0_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_5 step_0");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
        /// <summary>
        /// Sends step_2 to group 5. Nothing here checks the group's current step, so steps can be
        /// sent in any order, such as step_2 straight after step_0.
        /// </summary>
        public void ContinuesPurchaseStates_5_step_2() {
            Log.Info("Sending event ContinuesPurchaseStates_5 step_2");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }
        /// <summary>
        /// Sync form of step_2 for group 5, built the same way as the other Sync methods.
        /// </summary>
        public void ContinuesPurchaseStates_5_step_2_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_5 step_2");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
        /// <summary>
        /// hide goes to the group node's state machine, not to the button. The button has its own
        /// StateMachine and receives only hover and up from this class.
        /// </summary>
        public void ContinuesPurchaseStates_5_hide() {
            Log.Info("Sending event ContinuesPurchaseStates_5 hide");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync form of hide for group 5; with marshal false, hide is applied to the group before
        /// this method returns.
        /// </summary>
        public void ContinuesPurchaseStates_5_hide_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_5 hide");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _continuesPurchaseStates_5.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Targets the button's own StateMachine rather than the group's, so hover is handled by
        /// the button's states alone.
        /// </summary>
        public void ContinuesPurchaseStates_5btnPurchaseTooltip_hover() {
            Log.Info("Sending event ContinuesPurchaseStates_5btnPurchaseTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_5btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        /// <summary>
        /// Uses Marshal instead of MarshalAsync. With marshal false, hover goes straight to group
        /// 5's button with no log line.
        /// </summary>
        public void ContinuesPurchaseStates_5btnPurchaseTooltip_hover_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_5btnPurchaseTooltip hover");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_5btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                this._continuesPurchaseStates_5btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Sends up to the button by name only. ContinuesPurchaseStates_5btnPurchaseTooltipClicked
        /// is never raised from here; it comes only from the button's Clicked event.
        /// </summary>
        public void ContinuesPurchaseStates_5btnPurchaseTooltip_up() {
            Log.Info("Sending event ContinuesPurchaseStates_5btnPurchaseTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_5btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Sync form of up for group 5's button, completing the twelve methods each group gets:
        /// four group events and two button events, each in async and Sync form, for 72 methods
        /// across six groups.
        /// </summary>
        public void ContinuesPurchaseStates_5btnPurchaseTooltip_up_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_5btnPurchaseTooltip up");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_5btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._continuesPurchaseStates_5btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Group 4's methods mirror group 5's one for one, except that each lambda reads
        /// _continuesPurchaseStates_4 when it runs.
        /// </summary>
        public void ContinuesPurchaseStates_4_step_1() {
            Log.Info("Sending event ContinuesPurchaseStates_4 step_1");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// Sync form of step_1 for group 4; the marshal flag applies per call, so async, marshalled
        /// and direct sends can be mixed on the same group.
        /// </summary>
        public void ContinuesPurchaseStates_4_step_1_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_4 step_1");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
        /// <summary>
        /// Sends step_0 to group 4 through MarshalAsync. Sends to different groups are independent,
        /// so group 4 can sit at step_0 while group 5 is at step_2.
        /// </summary>
        public void ContinuesPurchaseStates_4_step_0() {
            Log.Info("Sending event ContinuesPurchaseStates_4 step_0");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        public void ContinuesPurchaseStates_4_step_0_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_4 step_0");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
        /// <summary>
        /// Sends step_2 to group 4 through MarshalAsync, with the same capture-at-run-time
        /// behaviour as group 5.
        /// </summary>
        public void ContinuesPurchaseStates_4_step_2() {
            Log.Info("Sending event ContinuesPurchaseStates_4 step_2");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }
        public void ContinuesPurchaseStates_4_step_2_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_4 step_2");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
        /// <summary>
        /// Sends hide to group 4 only. Hiding every group takes six separate calls, one per
        /// ContinuesPurchaseStates_N_hide method.
        /// </summary>
        public void ContinuesPurchaseStates_4_hide() {
            Log.Info("Sending event ContinuesPurchaseStates_4 hide");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync form of hide for group 4.
        /// </summary>
        public void ContinuesPurchaseStates_4_hide_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_4 hide");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _continuesPurchaseStates_4.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends hover to group 4's button; the group node's state machine is not involved.
        /// </summary>
        public void ContinuesPurchaseStates_4btnPurchaseTooltip_hover() {
            Log.Info("Sending event ContinuesPurchaseStates_4btnPurchaseTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_4btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        public void ContinuesPurchaseStates_4btnPurchaseTooltip_hover_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_4btnPurchaseTooltip hover");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_4btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                this._continuesPurchaseStates_4btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Sends up to group 4's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_4btnPurchaseTooltip_up() {
            Log.Info("Sending event ContinuesPurchaseStates_4btnPurchaseTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_4btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Sync form of up for group 4's button; with marshal false, no Info line is written for
        /// this send.
        /// </summary>
        public void ContinuesPurchaseStates_4btnPurchaseTooltip_up_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_4btnPurchaseTooltip up");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_4btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._continuesPurchaseStates_4btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Group 3's set starts here, built exactly like groups 5 and 4 but aimed at
        /// _continuesPurchaseStates_3.
        /// </summary>
        public void ContinuesPurchaseStates_3_step_1() {
            Log.Info("Sending event ContinuesPurchaseStates_3 step_1");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// Sync form of step_1 for group 3.
        /// </summary>
        public void ContinuesPurchaseStates_3_step_1_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_3 step_1");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
        /// <summary>
        /// Sends step_0 to group 3 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_3_step_0() {
            Log.Info("Sending event ContinuesPurchaseStates_3 step_0");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        public void ContinuesPurchaseStates_3_step_0_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_3 step_0");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
        /// <summary>
        /// Sends step_2 to group 3 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_3_step_2() {
            Log.Info("Sending event ContinuesPurchaseStates_3 step_2");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }
        public void ContinuesPurchaseStates_3_step_2_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_3 step_2");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
        /// <summary>
        /// Sends hide to group 3 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_3_hide() {
            Log.Info("Sending event ContinuesPurchaseStates_3 hide");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync form of hide for group 3.
        /// </summary>
        public void ContinuesPurchaseStates_3_hide_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_3 hide");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _continuesPurchaseStates_3.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends hover to group 3's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_3btnPurchaseTooltip_hover() {
            Log.Info("Sending event ContinuesPurchaseStates_3btnPurchaseTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_3btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        public void ContinuesPurchaseStates_3btnPurchaseTooltip_hover_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_3btnPurchaseTooltip hover");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_3btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                this._continuesPurchaseStates_3btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Sends up to group 3's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_3btnPurchaseTooltip_up() {
            Log.Info("Sending event ContinuesPurchaseStates_3btnPurchaseTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_3btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void ContinuesPurchaseStates_3btnPurchaseTooltip_up_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_3btnPurchaseTooltip up");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_3btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._continuesPurchaseStates_3btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Group 1's methods come before group 2's, matching the order in which the fields were
        /// looked up rather than the numbering.
        /// </summary>
        public void ContinuesPurchaseStates_1_step_1() {
            Log.Info("Sending event ContinuesPurchaseStates_1 step_1");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// Sync form of step_1 for group 1.
        /// </summary>
        public void ContinuesPurchaseStates_1_step_1_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_1 step_1");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
        /// <summary>
        /// Sends step_0 to group 1 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_1_step_0() {
            Log.Info("Sending event ContinuesPurchaseStates_1 step_0");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        public void ContinuesPurchaseStates_1_step_0_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_1 step_0");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
        /// <summary>
        /// Sends step_2 to group 1 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_1_step_2() {
            Log.Info("Sending event ContinuesPurchaseStates_1 step_2");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }
        public void ContinuesPurchaseStates_1_step_2_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_1 step_2");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
        /// <summary>
        /// Sends hide to group 1 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_1_hide() {
            Log.Info("Sending event ContinuesPurchaseStates_1 hide");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void ContinuesPurchaseStates_1_hide_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_1 hide");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _continuesPurchaseStates_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends hover to group 1's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_1btnPurchaseTooltip_hover() {
            Log.Info("Sending event ContinuesPurchaseStates_1btnPurchaseTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_1btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        public void ContinuesPurchaseStates_1btnPurchaseTooltip_hover_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_1btnPurchaseTooltip hover");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_1btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                this._continuesPurchaseStates_1btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Sends up to group 1's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_1btnPurchaseTooltip_up() {
            Log.Info("Sending event ContinuesPurchaseStates_1btnPurchaseTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_1btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void ContinuesPurchaseStates_1btnPurchaseTooltip_up_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_1btnPurchaseTooltip up");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_1btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._continuesPurchaseStates_1btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Group 2's set, aimed at _continuesPurchaseStates_2 and its button.
        /// </summary>
        public void ContinuesPurchaseStates_2_step_1() {
            Log.Info("Sending event ContinuesPurchaseStates_2 step_1");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// Sync form of step_1 for group 2.
        /// </summary>
        public void ContinuesPurchaseStates_2_step_1_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_2 step_1");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
        /// <summary>
        /// Sends step_0 to group 2 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_2_step_0() {
            Log.Info("Sending event ContinuesPurchaseStates_2 step_0");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        public void ContinuesPurchaseStates_2_step_0_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_2 step_0");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
        /// <summary>
        /// Sends step_2 to group 2 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_2_step_2() {
            Log.Info("Sending event ContinuesPurchaseStates_2 step_2");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }
        public void ContinuesPurchaseStates_2_step_2_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_2 step_2");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
        /// <summary>
        /// Sends hide to group 2 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_2_hide() {
            Log.Info("Sending event ContinuesPurchaseStates_2 hide");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void ContinuesPurchaseStates_2_hide_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_2 hide");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _continuesPurchaseStates_2.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends hover to group 2's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_2btnPurchaseTooltip_hover() {
            Log.Info("Sending event ContinuesPurchaseStates_2btnPurchaseTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_2btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        public void ContinuesPurchaseStates_2btnPurchaseTooltip_hover_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_2btnPurchaseTooltip hover");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_2btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                this._continuesPurchaseStates_2btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Sends up to group 2's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_2btnPurchaseTooltip_up() {
            Log.Info("Sending event ContinuesPurchaseStates_2btnPurchaseTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_2btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void ContinuesPurchaseStates_2btnPurchaseTooltip_up_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_2btnPurchaseTooltip up");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_2btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._continuesPurchaseStates_2btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Group 0's set, the last of the six and the group whose lookup runs last in
        /// InitializeComponent.
        /// </summary>
        public void ContinuesPurchaseStates_0_step_1() {
            Log.Info("Sending event ContinuesPurchaseStates_0 step_1");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// Sync form of step_1 for group 0.
        /// </summary>
        public void ContinuesPurchaseStates_0_step_1_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_0 step_1");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
        /// <summary>
        /// Sends step_0 to group 0 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_0_step_0() {
            Log.Info("Sending event ContinuesPurchaseStates_0 step_0");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        public void ContinuesPurchaseStates_0_step_0_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_0 step_0");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
        /// <summary>
        /// Sends step_2 to group 0 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_0_step_2() {
            Log.Info("Sending event ContinuesPurchaseStates_0 step_2");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }
        public void ContinuesPurchaseStates_0_step_2_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_0 step_2");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
        /// <summary>
        /// Sends hide to group 0 through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_0_hide() {
            Log.Info("Sending event ContinuesPurchaseStates_0 hide");
            ContextMarshaller.MarshalAsync(Game, () => _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync form of hide for group 0.
        /// </summary>
        public void ContinuesPurchaseStates_0_hide_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_0 hide");
                ContextMarshaller.Marshal(Game, () => _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _continuesPurchaseStates_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends hover to group 0's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_0btnPurchaseTooltip_hover() {
            Log.Info("Sending event ContinuesPurchaseStates_0btnPurchaseTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_0btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        public void ContinuesPurchaseStates_0btnPurchaseTooltip_hover_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_0btnPurchaseTooltip hover");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_0btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                this._continuesPurchaseStates_0btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Sends up to group 0's button through MarshalAsync.
        /// </summary>
        public void ContinuesPurchaseStates_0btnPurchaseTooltip_up() {
            Log.Info("Sending event ContinuesPurchaseStates_0btnPurchaseTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => this._continuesPurchaseStates_0btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Sync form of up for group 0's button, the last event-sending method before the click
        /// handlers.
        /// </summary>
        public void ContinuesPurchaseStates_0btnPurchaseTooltip_up_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event ContinuesPurchaseStates_0btnPurchaseTooltip up");
                ContextMarshaller.Marshal(Game, () => this._continuesPurchaseStates_0btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._continuesPurchaseStates_0btnPurchaseTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Attached to group 5's button Clicked in InitializeComponent. It logs every click, even
        /// with no subscriber, and then raises the public event. An override that does not call
        /// base loses both the log line and the public event for this button.
        /// </summary>
        protected virtual void OnContinuesPurchaseStates_5btnPurchaseTooltipClicked()
        {
            Log.Info("ContinuesPurchaseStates_5btnPurchaseTooltipClicked");
            // The null check skips the raise when nobody has subscribed, since invoking a null
            // Action throws NullReferenceException.
            if(ContinuesPurchaseStates_5btnPurchaseTooltipClicked != null) {
                ContinuesPurchaseStates_5btnPurchaseTooltipClicked();
            }
        }
        /// <summary>
        /// Handles group 4's button clicks in the same way: log first, then raise
        /// ContinuesPurchaseStates_4btnPurchaseTooltipClicked if it has subscribers.
        /// </summary>
        protected virtual void OnContinuesPurchaseStates_4btnPurchaseTooltipClicked()
        {
            Log.Info("ContinuesPurchaseStates_4btnPurchaseTooltipClicked");
            if(ContinuesPurchaseStates_4btnPurchaseTooltipClicked != null) {
                ContinuesPurchaseStates_4btnPurchaseTooltipClicked();
            }
        }
        /// <summary>
        /// Handles group 3's button clicks. Subscribers run synchronously inside this handler,
        /// within the button's Clicked dispatch.
        /// </summary>
        protected virtual void OnContinuesPurchaseStates_3btnPurchaseTooltipClicked()
        {
            Log.Info("ContinuesPurchaseStates_3btnPurchaseTooltipClicked");
            if(ContinuesPurchaseStates_3btnPurchaseTooltipClicked != null) {
                ContinuesPurchaseStates_3btnPurchaseTooltipClicked();
            }
        }
        /// <summary>
        /// Handles group 1's button clicks; it is virtual so a subclass can react to clicks without
        /// subscribing to its own public event.
        /// </summary>
        protected virtual void OnContinuesPurchaseStates_1btnPurchaseTooltipClicked()
        {
            Log.Info("ContinuesPurchaseStates_1btnPurchaseTooltipClicked");
            if(ContinuesPurchaseStates_1btnPurchaseTooltipClicked != null) {
                ContinuesPurchaseStates_1btnPurchaseTooltipClicked();
            }
        }
        /// <summary>
        /// Handles group 2's button clicks.
        /// </summary>
        protected virtual void OnContinuesPurchaseStates_2btnPurchaseTooltipClicked()
        {
            Log.Info("ContinuesPurchaseStates_2btnPurchaseTooltipClicked");
            if(ContinuesPurchaseStates_2btnPurchaseTooltipClicked != null) {
                ContinuesPurchaseStates_2btnPurchaseTooltipClicked();
            }
        }
        /// <summary>
        /// Handles group 0's button clicks, the last of the six handlers that Dispose detaches.
        /// </summary>
        protected virtual void OnContinuesPurchaseStates_0btnPurchaseTooltipClicked()
        {
            Log.Info("ContinuesPurchaseStates_0btnPurchaseTooltipClicked");
            if(ContinuesPurchaseStates_0btnPurchaseTooltipClicked != null) {
                ContinuesPurchaseStates_0btnPurchaseTooltipClicked();
            }
        }
        /// <summary>
        /// Detaches the six click handlers so the buttons stop calling into this view. This runs
        /// whether disposing is true or false. Subscribers to the public events are not cleared, so
        /// they stay referenced by this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check makes the unsubscribe a no-op for a button field that is null.
            if(_continuesPurchaseStates_5btnPurchaseTooltip != null) _continuesPurchaseStates_5btnPurchaseTooltip.Clicked -= OnContinuesPurchaseStates_5btnPurchaseTooltipClicked;
            if(_continuesPurchaseStates_4btnPurchaseTooltip != null) _continuesPurchaseStates_4btnPurchaseTooltip.Clicked -= OnContinuesPurchaseStates_4btnPurchaseTooltipClicked;
            if(_continuesPurchaseStates_3btnPurchaseTooltip != null) _continuesPurchaseStates_3btnPurchaseTooltip.Clicked -= OnContinuesPurchaseStates_3btnPurchaseTooltipClicked;
            if(_continuesPurchaseStates_1btnPurchaseTooltip != null) _continuesPurchaseStates_1btnPurchaseTooltip.Clicked -= OnContinuesPurchaseStates_1btnPurchaseTooltipClicked;
            if(_continuesPurchaseStates_2btnPurchaseTooltip != null) _continuesPurchaseStates_2btnPurchaseTooltip.Clicked -= OnContinuesPurchaseStates_2btnPurchaseTooltipClicked;
            if(_continuesPurchaseStates_0btnPurchaseTooltip != null) _continuesPurchaseStates_0btnPurchaseTooltip.Clicked -= OnContinuesPurchaseStates_0btnPurchaseTooltipClicked;
            // Base disposal comes last, after every handler has been removed from its button.
            base.Dispose(disposing);
        }
    }
}
