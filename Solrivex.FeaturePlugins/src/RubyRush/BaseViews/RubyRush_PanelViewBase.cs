/*
 * Wraps an already-loaded RubyRush panel scene in a Node, finds its named parts and gives callers
 * typed fields, a method per state-machine event and C# events for two buttons. The constructor
 * attaches the given root and then runs InitializeComponent. That method fills each part field by
 * searching below the root or below a part found earlier, and subscribes to the Clicked events of
 * _panelBtn and _arrowBtn only once every part is found. Callers then drive the scene through
 * paired methods that each send one fixed string to one node's state machine, either queued with
 * ContextMarshaller.MarshalAsync or, in the _Sync form, through ContextMarshaller.Marshal or a
 * direct call. Clicks travel the other way, from the buttons through the virtual On…Clicked hooks
 * to panelBtnClicked and arrowBtnClicked, until Dispose removes the two subscriptions.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Content;
using MetroLog;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    /// <summary>
    /// Derives from Node, so the view itself is the parent of the loaded root in the scene tree.
    /// Subclasses reach the parts through the protected fields or the public properties, and can
    /// override the two click hooks to add behaviour around the raised events.
    /// </summary>
    public class RubyRush_PanelViewBase : Node
    {
        /// <summary>
        /// These fields are assigned once, in InitializeComponent. After the constructor returns,
        /// none of them is null.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The lookups for winAnim, tooltipPlaceholder, holder, tooltip, panelBtn, timerBGStates,
        /// bgAnimStates and arrowBtn start from _btnPanel. It is also the target of the nine
        /// btnPanel_* event pairs.
        /// </summary>
        protected Node _btnPanel;
        /// <summary>
        /// _winAnim is searched under _btnPanel. Its state machine is driven only by winAnim_anim
        /// and winAnim_empty in this class.
        /// </summary>
        protected Node _winAnim;
        /// <summary>
        /// This part is found under _btnPanel and reached through TooltipPlaceholder. No event
        /// method in this class sends to its state machine.
        /// </summary>
        protected Node _tooltipPlaceholder;
        protected Node _holder;
        /// <summary>
        /// _tooltip does two jobs: it is the search scope for the two timer text nodes and
        /// slotText, and it is the target of every tooltip_* event method.
        /// </summary>
        protected Node _tooltip;
        /// <summary>
        /// _tooltipTextTimer and _tooltipTextTimerMins are two separate text nodes under _tooltip.
        /// No method here writes to either, so callers set their text through the properties.
        /// </summary>
        protected BitmapTextNode _tooltipTextTimer;
        protected BitmapTextNode _tooltipTextTimerMins;
        /// <summary>
        /// slotText is the one part typed as MultilineBitmapTextNode. The other text parts are
        /// BitmapTextNode, so code that treats them alike has to account for the different type.
        /// </summary>
        protected MultilineBitmapTextNode _slotText;
        /// <summary>
        /// _panelBtn is a ButtonNode with two roles. Its Clicked event is forwarded through
        /// OnpanelBtnClicked, and its own state machine receives the dis and up events.
        /// </summary>
        protected ButtonNode _panelBtn;
        /// <summary>
        /// _panelStates is searched under _panelBtn, not under _btnPanel. So the indicator, the
        /// progress bar and all three item subtrees are expected inside the button's subtree.
        /// </summary>
        protected Node _panelStates;
        /// <summary>
        /// _indicator is the search scope for _value and the target of the four indicator_* event
        /// pairs.
        /// </summary>
        protected Node _indicator;
        /// <summary>
        /// Nothing in this class writes to _value. The indicator events change state only, so
        /// callers set the number through Value.
        /// </summary>
        protected BitmapTextNode _value;
        /// <summary>
        /// _rubyProgress is the only ProgressBarNode. _valueProgress and _levelIndicatorStates are
        /// both searched beneath it.
        /// </summary>
        protected ProgressBarNode _rubyProgress;
        protected BitmapTextNode _valueProgress;
        /// <summary>
        /// _levelIndicatorStates receives level_anim and level_regular. It is also the scope in
        /// which _valueLevel is found.
        /// </summary>
        protected Node _levelIndicatorStates;
        protected BitmapTextNode _valueLevel;
        /// <summary>
        /// Each item node (_item_2 here, then _item_1 and _item_0) is searched under _panelStates.
        /// It then serves as the scope for its own taskStates and rotateSymbolsHolder lookups.
        /// </summary>
        protected Node _item_2;
        protected Node _item_2taskStates;
        protected Node _item_2rotateSymbolsHolder;
        /// <summary>
        /// This digits_count is searched under _item_2rotateSymbolsHolder, which is one level below
        /// the item. Scoping twice this way gives each of the three items a different text node.
        /// </summary>
        protected BitmapTextNode _item_2rotateSymbolsHolderdigits_count;
        protected Node _item_1;
        protected Node _item_1taskStates;
        protected Node _item_1rotateSymbolsHolder;
        /// <summary>
        /// Same two-level scoping as for item_2, started from _item_1's holder.
        /// </summary>
        protected BitmapTextNode _item_1rotateSymbolsHolderdigits_count;
        protected Node _item_0;
        protected Node _item_0taskStates;
        protected Node _item_0rotateSymbolsHolder;
        /// <summary>
        /// Same two-level scoping, started from _item_0's holder. item_0 is the last item searched,
        /// after item_2 and item_1.
        /// </summary>
        protected BitmapTextNode _item_0rotateSymbolsHolderdigits_count;
        /// <summary>
        /// _timerBGStates contains _timerStates, and _timerStates contains _timerTxt. The three are
        /// resolved in that nesting order, each from the one before.
        /// </summary>
        protected Node _timerBGStates;
        protected Node _timerStates;
        /// <summary>
        /// _timerTxt is text that no method here writes. The timer events change state only, so
        /// callers set the displayed time through TimerTxt.
        /// </summary>
        protected BitmapTextNode _timerTxt;
        /// <summary>
        /// _bgAnimStates is searched under _btnPanel and takes the three bgAnim_* events. No
        /// lookups are scoped beneath it.
        /// </summary>
        protected Node _bgAnimStates;
        /// <summary>
        /// _arrowBtn is the second ButtonNode. Its Clicked event is forwarded through
        /// OnarrowBtnClicked, and its state machine takes up, up2 and hide.
        /// </summary>
        protected ButtonNode _arrowBtn;

        /// <summary>
        /// These read-only properties expose the parts found in the scene. SceneRoot is the node
        /// passed to the constructor.
        /// </summary>
        public Node SceneRoot { get { return _root;} }
        /// <summary>
        /// Each getter returns the field as it is now and runs no new search. Because the fields
        /// are protected, a subclass that reassigns a field changes what the matching property
        /// returns.
        /// </summary>
        public Node BtnPanel { get { return _btnPanel;} }
        public Node WinAnim { get { return _winAnim;} }
        public Node TooltipPlaceholder { get { return _tooltipPlaceholder;} }
        public Node Holder { get { return _holder;} }
        public Node Tooltip { get { return _tooltip;} }
        /// <summary>
        /// TooltipTextTimer and TooltipTextTimerMins both come from under _tooltip but are distinct
        /// nodes. Writing one does not affect the other.
        /// </summary>
        public BitmapTextNode TooltipTextTimer { get { return _tooltipTextTimer;} }
        public BitmapTextNode TooltipTextTimerMins { get { return _tooltipTextTimerMins;} }
        public MultilineBitmapTextNode SlotText { get { return _slotText;} }
        /// <summary>
        /// PanelBtn returns the button this class already subscribes to. A handler added to its
        /// Clicked event by a caller runs in addition to OnpanelBtnClicked, not instead of it.
        /// </summary>
        public ButtonNode PanelBtn { get { return _panelBtn;} }
        public Node PanelStates { get { return _panelStates;} }
        public Node Indicator { get { return _indicator;} }
        public BitmapTextNode Value { get { return _value;} }
        /// <summary>
        /// The ProgressBarNode type lets callers use the progress bar's own members on RubyProgress
        /// without a cast.
        /// </summary>
        public ProgressBarNode RubyProgress { get { return _rubyProgress;} }
        public BitmapTextNode ValueProgress { get { return _valueProgress;} }
        public Node LevelIndicatorStates { get { return _levelIndicatorStates;} }
        public BitmapTextNode ValueLevel { get { return _valueLevel;} }
        /// <summary>
        /// Item_2, Item_1 and Item_0 each carry a parallel set of parts. Every per-item property is
        /// found under its own item node.
        /// </summary>
        public Node Item_2 { get { return _item_2;} }
        /// <summary>
        /// Sending an event through Item_2taskStates.StateMachine directly reaches the same node as
        /// the item_2taskStates_* methods, but it skips their log entry and marshalling.
        /// </summary>
        public Node Item_2taskStates { get { return _item_2taskStates;} }
        public Node Item_2rotateSymbolsHolder { get { return _item_2rotateSymbolsHolder;} }
        /// <summary>
        /// Item_2…, Item_1… and Item_0…digits_count return three different nodes, although the
        /// scene names all of them digits_count.
        /// </summary>
        public BitmapTextNode Item_2rotateSymbolsHolderdigits_count { get { return _item_2rotateSymbolsHolderdigits_count;} }
        public Node Item_1 { get { return _item_1;} }
        public Node Item_1taskStates { get { return _item_1taskStates;} }
        public Node Item_1rotateSymbolsHolder { get { return _item_1rotateSymbolsHolder;} }
        public BitmapTextNode Item_1rotateSymbolsHolderdigits_count { get { return _item_1rotateSymbolsHolderdigits_count;} }
        public Node Item_0 { get { return _item_0;} }
        public Node Item_0taskStates { get { return _item_0taskStates;} }
        public Node Item_0rotateSymbolsHolder { get { return _item_0rotateSymbolsHolder;} }
        public BitmapTextNode Item_0rotateSymbolsHolderdigits_count { get { return _item_0rotateSymbolsHolderdigits_count;} }
        public Node TimerBGStates { get { return _timerBGStates;} }
        /// <summary>
        /// TimerStates is the node under TimerBGStates. A caller holding both has to keep in mind
        /// which one a given event string targets.
        /// </summary>
        public Node TimerStates { get { return _timerStates;} }
        public BitmapTextNode TimerTxt { get { return _timerTxt;} }
        public Node BgAnimStates { get { return _bgAnimStates;} }
        /// <summary>
        /// ArrowBtn returns the button whose clicks become arrowBtnClicked. Subscribing to its
        /// Clicked event directly bypasses the OnarrowBtnClicked hook.
        /// </summary>
        public ButtonNode ArrowBtn { get { return _arrowBtn;} }

        /// <summary>
        /// Takes an already-loaded scene node and wraps it, so the view shares that node's Game and
        /// ContentManager instead of loading its own. The root becomes this node's only child, and
        /// its bounding rect is copied so hit-testing and layout see the same area.
        /// InitializeComponent runs last, after AddChild, so every lookup starts from a root that
        /// is already attached. If any named part is missing, the constructor throws
        /// ViewVerificationException and no half-built view is returned.
        /// </summary>
        public RubyRush_PanelViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // The trace is written only after base(root.Game, root.ContentManager) has run. A null
            // root throws NullReferenceException in that base call, before anything is logged.
            Log.Trace("Constructor");
            // BoundingRect is set before AddChild, so the wrapper already reports the root's area
            // when the root is attached.
            BoundingRect = root.BoundingRect;
            // After this call the loaded root is a child of the wrapper. The lookups that follow
            // start from root or its descendants, never from the wrapper itself.
            AddChild(root);
            // If this throws ViewVerificationException, the message names the first part that was
            // not found. For example, a scene lacking timerTxt under timerStates gives "Can not
            // find field _timerTxt", and the parts after it are never searched.
            InitializeComponent(root);
        }

        /// <summary>
        /// This adds only a trace entry. All setup is done in the constructor, before
        /// initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            // The trace is logged before base.OnInitialize, so the entry comes before anything the
            // base does.
            Log.Trace("OnInitialize");
            // The base call is the only other step here. Removing it would drop the base
            // initialization for this view and its children.
            base.OnInitialize();
        }

        /// <summary>
        /// This adds only a trace entry. Handlers are detached in Dispose, not here, so a view that
        /// is deinitialized but not disposed still reports clicks.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // The trace is logged before base.OnDeinitialize runs.
            Log.Trace("OnDeinitialize");
            // Leaving out this call would skip the base deinitialization. The override adds
            // nothing beyond the trace.
            base.OnDeinitialize();
        }

        #region  ViewBase

        /// <summary>
        /// Resolves every named part with a breadth-first search, each one scoped under its parent
        /// rather than the whole scene. Three items share the child names "taskStates",
        /// "rotateSymbolsHolder" and "digits_count", so each search has to start at its own item
        /// node or all three would find the same first match. The order matters because each search
        /// starts from a field set just before it. A parent has to be found before its children,
        /// and a missing one throws before any child lookup could dereference null. Button handlers
        /// are attached only after every part has been found. A failed lookup therefore leaves no
        /// handler attached to a button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            // Scene
            _root = root;
            _btnPanel = _root.BfSearch<Node>("btnPanel");
            if (_btnPanel == null)
                throw new ViewVerificationException("Can not find field _btnPanel");
            _winAnim = _btnPanel.BfSearch<Node>("winAnim");
            if (_winAnim == null)
                throw new ViewVerificationException("Can not find field _winAnim");
            _tooltipPlaceholder = _btnPanel.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null)
                throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _holder = _btnPanel.BfSearch<Node>("holder");
            if (_holder == null)
                throw new ViewVerificationException("Can not find field _holder");
            _tooltip = _btnPanel.BfSearch<Node>("tooltip");
            if (_tooltip == null)
                throw new ViewVerificationException("Can not find field _tooltip");
            _tooltipTextTimer = _tooltip.BfSearch<BitmapTextNode>("tooltipTextTimer");
            if (_tooltipTextTimer == null)
                throw new ViewVerificationException("Can not find field _tooltipTextTimer");
            _tooltipTextTimerMins = _tooltip.BfSearch<BitmapTextNode>("tooltipTextTimerMins");
            if (_tooltipTextTimerMins == null)
                throw new ViewVerificationException("Can not find field _tooltipTextTimerMins");
            _slotText = _tooltip.BfSearch<MultilineBitmapTextNode>("slotText");
            if (_slotText == null)
                throw new ViewVerificationException("Can not find field _slotText");
            _panelBtn = _btnPanel.BfSearch<ButtonNode>("panelBtn");
            if (_panelBtn == null)
                throw new ViewVerificationException("Can not find field _panelBtn");
            _panelStates = _panelBtn.BfSearch<Node>("panelStates");
            if (_panelStates == null)
                throw new ViewVerificationException("Can not find field _panelStates");
            _indicator = _panelStates.BfSearch<Node>("indicator");
            if (_indicator == null)
                throw new ViewVerificationException("Can not find field _indicator");
            _value = _indicator.BfSearch<BitmapTextNode>("value");
            if (_value == null)
                throw new ViewVerificationException("Can not find field _value");
            _rubyProgress = _panelStates.BfSearch<ProgressBarNode>("rubyProgress");
            if (_rubyProgress == null)
                throw new ViewVerificationException("Can not find field _rubyProgress");
            _valueProgress = _rubyProgress.BfSearch<BitmapTextNode>("valueProgress");
            if (_valueProgress == null)
                throw new ViewVerificationException("Can not find field _valueProgress");
            _levelIndicatorStates = _rubyProgress.BfSearch<Node>("levelIndicatorStates");
            if (_levelIndicatorStates == null)
                throw new ViewVerificationException("Can not find field _levelIndicatorStates");
            _valueLevel = _levelIndicatorStates.BfSearch<BitmapTextNode>("valueLevel");
            if (_valueLevel == null)
                throw new ViewVerificationException("Can not find field _valueLevel");
            _item_2 = _panelStates.BfSearch<Node>("item_2");
            if (_item_2 == null)
                throw new ViewVerificationException("Can not find field _item_2");
            _item_2taskStates = _item_2.BfSearch<Node>("taskStates");
            if (_item_2taskStates == null)
                throw new ViewVerificationException("Can not find field _item_2taskStates");
            _item_2rotateSymbolsHolder = _item_2.BfSearch<Node>("rotateSymbolsHolder");
            if (_item_2rotateSymbolsHolder == null)
                throw new ViewVerificationException("Can not find field _item_2rotateSymbolsHolder");
            _item_2rotateSymbolsHolderdigits_count = _item_2rotateSymbolsHolder.BfSearch<BitmapTextNode>("digits_count");
            if (_item_2rotateSymbolsHolderdigits_count == null)
                throw new ViewVerificationException("Can not find field _item_2rotateSymbolsHolderdigits_count");
            _item_1 = _panelStates.BfSearch<Node>("item_1");
            if (_item_1 == null)
                throw new ViewVerificationException("Can not find field _item_1");
            _item_1taskStates = _item_1.BfSearch<Node>("taskStates");
            if (_item_1taskStates == null)
                throw new ViewVerificationException("Can not find field _item_1taskStates");
            _item_1rotateSymbolsHolder = _item_1.BfSearch<Node>("rotateSymbolsHolder");
            if (_item_1rotateSymbolsHolder == null)
                throw new ViewVerificationException("Can not find field _item_1rotateSymbolsHolder");
            _item_1rotateSymbolsHolderdigits_count = _item_1rotateSymbolsHolder.BfSearch<BitmapTextNode>("digits_count");
            if (_item_1rotateSymbolsHolderdigits_count == null)
                throw new ViewVerificationException("Can not find field _item_1rotateSymbolsHolderdigits_count");
            _item_0 = _panelStates.BfSearch<Node>("item_0");
            if (_item_0 == null)
                throw new ViewVerificationException("Can not find field _item_0");
            _item_0taskStates = _item_0.BfSearch<Node>("taskStates");
            if (_item_0taskStates == null)
                throw new ViewVerificationException("Can not find field _item_0taskStates");
            _item_0rotateSymbolsHolder = _item_0.BfSearch<Node>("rotateSymbolsHolder");
            if (_item_0rotateSymbolsHolder == null)
                throw new ViewVerificationException("Can not find field _item_0rotateSymbolsHolder");
            _item_0rotateSymbolsHolderdigits_count = _item_0rotateSymbolsHolder.BfSearch<BitmapTextNode>("digits_count");
            if (_item_0rotateSymbolsHolderdigits_count == null)
                throw new ViewVerificationException("Can not find field _item_0rotateSymbolsHolderdigits_count");
            _timerBGStates = _btnPanel.BfSearch<Node>("timerBGStates");
            if (_timerBGStates == null)
                throw new ViewVerificationException("Can not find field _timerBGStates");
            _timerStates = _timerBGStates.BfSearch<Node>("timerStates");
            if (_timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");
            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null)
                throw new ViewVerificationException("Can not find field _timerTxt");
            _bgAnimStates = _btnPanel.BfSearch<Node>("bgAnimStates");
            if (_bgAnimStates == null)
                throw new ViewVerificationException("Can not find field _bgAnimStates");
            _arrowBtn = _btnPanel.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null)
                throw new ViewVerificationException("Can not find field _arrowBtn");
            

            // Button events
            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }

        #region  Dispatcher

        /// <summary>
        /// Every method without the _Sync suffix follows this pattern. It logs first, then queues
        /// the send through MarshalAsync and may return before the state machine has seen the
        /// event. Two of these calls made in a row reach the target in the order they were made
        /// only if the marshaller keeps that order.
        /// </summary>
        public void btnPanel_minimize_bonus()
        {
            // The log text follows "Sending event <node> <event>". Here the node is btnPanel and
            // the event is minimize_bonus, the same string passed to ParamEvent below.
            Log.Info("Sending event btnPanel minimize_bonus");
            // The lambda captures this, so _btnPanel and its StateMachine are read when the queued
            // delegate runs, not when this method is called. The ParamEvent<string> is created at
            // that same later point.
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }
        
        /// <summary>
        /// Every _Sync method follows this pattern. With marshal true, the event is handed to
        /// ContextMarshaller.Marshal, which runs it in the game's context and returns only after
        /// the send. With marshal false, the event goes to the state machine directly on the
        /// calling thread and nothing is logged. Pass false only when the caller is already in the
        /// game's context.
        /// </summary>
        public void btnPanel_minimize_bonus_Sync(bool marshal = true)
        {
            // marshal defaults to true, and C# places default values at each call site. So
            // btnPanel_minimize_bonus_Sync() compiles as btnPanel_minimize_bonus_Sync(true), and a
            // change to the default reaches only callers that are recompiled.
            if (marshal)
            {
                // This entry is written on the calling thread before Marshal is entered, so it
                // appears even if the marshalled send throws.
                Log.Info("Sending event btnPanel minimize_bonus");
                // The lambda is the same as in the async variant. Only the ContextMarshaller
                // method differs: Marshal here, MarshalAsync there.
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
            }
            else
            {
                // For example, btnPanel_minimize_bonus_Sync(false) calls SendEvent right here and
                // writes no log entry. Any exception from SendEvent reaches the caller unchanged.
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }
        
        /// <summary>
        /// This class tracks no panel state. It sends hide_anim_minimize to _btnPanel whatever that
        /// state machine's current state is.
        /// </summary>
        public void btnPanel_hide_anim_minimize()
        {
            Log.Info("Sending event btnPanel hide_anim_minimize");
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize")));
        }
        
        /// <summary>
        /// For example, btnPanel_hide_anim_minimize_Sync(true) logs "Sending event btnPanel
        /// hide_anim_minimize" and hands the send to Marshal.
        /// </summary>
        public void btnPanel_hide_anim_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel hide_anim_minimize");
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize")));
            }
            else
            {
                // Nothing checks which thread is calling. Passing false from another thread still
                // performs the send directly.
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize"));
            }
        }
        
        /// <summary>
        /// minimize and minimize_bonus are different strings. Each method sends exactly one of
        /// them, and no method sends both.
        /// </summary>
        public void btnPanel_minimize()
        {
            Log.Info("Sending event btnPanel minimize");
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }
        
        /// <summary>
        /// Only the marshal flag chooses the branch. The event string, minimize, is the same in
        /// both.
        /// </summary>
        public void btnPanel_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel minimize");
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }
        
        /// <summary>
        /// minimize_to_minimize_bonus and minimize_bonus_to_minimize are separate strings sent by
        /// separate methods. Neither method sends a follow-up event on its own.
        /// </summary>
        public void btnPanel_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
        }
        
        /// <summary>
        /// Like the other _Sync forms, this sends one event per call. Two calls send two events,
        /// whether marshalled or not.
        /// </summary>
        public void btnPanel_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }
        
        /// <summary>
        /// The delegate builds a new ParamEvent&lt;string&gt; each time it runs. Two maximize calls
        /// therefore send two event objects that carry the same string.
        /// </summary>
        public void btnPanel_maximize()
        {
            Log.Info("Sending event btnPanel maximize");
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }
        
        /// <summary>
        /// With marshal true, the log line and the Marshal call run in that order on the caller's
        /// thread.
        /// </summary>
        public void btnPanel_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel maximize");
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }
        
        /// <summary>
        /// hide_anim_maximize and hide_anim_minimize have the same form but are unrelated in this
        /// class. Each is a separate string to _btnPanel.
        /// </summary>
        public void btnPanel_hide_anim_maximize()
        {
            Log.Info("Sending event btnPanel hide_anim_maximize");
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize")));
        }
        
        /// <summary>
        /// The two branches differ only in the log entry and the marshalling. The event sent is
        /// hide_anim_maximize either way.
        /// </summary>
        public void btnPanel_hide_anim_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel hide_anim_maximize");
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize"));
            }
        }
        
        /// <summary>
        /// maximize_bonus goes to _btnPanel, the same target as maximize. The two are distinguished
        /// only by their strings.
        /// </summary>
        public void btnPanel_maximize_bonus()
        {
            Log.Info("Sending event btnPanel maximize_bonus");
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }
        
        /// <summary>
        /// Default-argument example: btnPanel_maximize_bonus_Sync() and
        /// btnPanel_maximize_bonus_Sync(true) behave the same.
        /// </summary>
        public void btnPanel_maximize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel maximize_bonus");
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }
        
        /// <summary>
        /// minimize_bonus_to_minimize is sent as one string. It does not send minimize_bonus and
        /// then minimize.
        /// </summary>
        public void btnPanel_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
        }
        
        /// <summary>
        /// The direct branch passes the same string as the marshalled one, so the two paths send
        /// the same event.
        /// </summary>
        public void btnPanel_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }
        
        /// <summary>
        /// default is also an event name for each rotateSymbolsHolder. This one reaches _btnPanel
        /// only, because the field in the lambda chooses the target, not the string.
        /// </summary>
        public void btnPanel_default()
        {
            Log.Info("Sending event btnPanel default");
            ContextMarshaller.MarshalAsync(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        /// <summary>
        /// With false, the string default goes straight to _btnPanel's state machine on the current
        /// thread.
        /// </summary>
        public void btnPanel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel default");
                ContextMarshaller.Marshal(this.Game,() => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// winAnim has a state machine separate from btnPanel's, so events sent here do not change
        /// the panel state.
        /// </summary>
        public void winAnim_anim()
        {
            // winAnim events are logged with winAnim as the node name, so their entries can be
            // told apart from btnPanel ones.
            Log.Info("Sending event winAnim anim");
            // anim is also sent by the rotateSymbolsHolder methods. Those go to other nodes, so
            // this call affects only _winAnim.
            ContextMarshaller.MarshalAsync(this.Game,() => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        
        /// <summary>
        /// Same two-branch pattern, aimed at _winAnim instead of _btnPanel.
        /// </summary>
        public void winAnim_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winAnim anim");
                ContextMarshaller.Marshal(this.Game,() => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        
        /// <summary>
        /// empty is the second of the two winAnim strings. Calling both methods sends both events,
        /// in an order decided by when each queued delegate runs.
        /// </summary>
        public void winAnim_empty()
        {
            Log.Info("Sending event winAnim empty");
            ContextMarshaller.MarshalAsync(this.Game,() => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        
        /// <summary>
        /// The direct branch sends empty to _winAnim without touching the log.
        /// </summary>
        public void winAnim_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winAnim empty");
                ContextMarshaller.Marshal(this.Game,() => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        
        /// <summary>
        /// All tooltip events go to the single _tooltip state machine. The text nodes under it are
        /// filled in separately by callers.
        /// </summary>
        public void tooltip_show_game_raiseBetTooltip()
        {
            // Every tooltip_* method logs tooltip as the node name, followed by the exact event
            // string.
            Log.Info("Sending event tooltip show_game_raiseBetTooltip");
            // This call changes no text. TooltipTextTimer, TooltipTextTimerMins and SlotText keep
            // whatever they held before the event.
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
        }
        
        /// <summary>
        /// The marshalled and direct branches send the same show_game_raiseBetTooltip string to
        /// _tooltip.
        /// </summary>
        public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_raiseBetTooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
            }
        }
        
        /// <summary>
        /// keepSpinningTooltip goes to the same _tooltip state machine as the other show_game_
        /// events. This class does not hide the previous tooltip first.
        /// </summary>
        public void tooltip_show_game_keepSpinningTooltip()
        {
            Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip")));
        }
        
        /// <summary>
        /// Only the marshal flag decides between Marshal and a direct SendEvent. The event string
        /// is fixed.
        /// </summary>
        public void tooltip_show_game_keepSpinningTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip"));
            }
        }
        
        /// <summary>
        /// show_game_switchToSlotTooltip is one of eight show_game_ strings, each sent by its own
        /// method pair.
        /// </summary>
        public void tooltip_show_game_switchToSlotTooltip()
        {
            Log.Info("Sending event tooltip show_game_switchToSlotTooltip");
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_switchToSlotTooltip")));
        }
        
        /// <summary>
        /// The direct branch suits callers already in the game's context. It logs nothing.
        /// </summary>
        public void tooltip_show_game_switchToSlotTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_switchToSlotTooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_switchToSlotTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_switchToSlotTooltip"));
            }
        }
        
        /// <summary>
        /// No argument is passed with the event besides its name. Any values shown in the tooltip
        /// must be set on the text nodes separately.
        /// </summary>
        public void tooltip_show_game_availableTooltip()
        {
            Log.Info("Sending event tooltip show_game_availableTooltip");
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip")));
        }
        
        /// <summary>
        /// This follows the same pattern as the other tooltip _Sync methods, with
        /// show_game_availableTooltip as the string.
        /// </summary>
        public void tooltip_show_game_availableTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_availableTooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_availableTooltip"));
            }
        }
        
        /// <summary>
        /// show_game_completeMissionsTooltip is sent whether or not a tooltip is currently shown.
        /// The method reads no state first.
        /// </summary>
        public void tooltip_show_game_completeMissionsTooltip()
        {
            Log.Info("Sending event tooltip show_game_completeMissionsTooltip");
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_completeMissionsTooltip")));
        }
        
        /// <summary>
        /// Both branches target _tooltip. Only the logging and the thread handling differ.
        /// </summary>
        public void tooltip_show_game_completeMissionsTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_completeMissionsTooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_completeMissionsTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_completeMissionsTooltip"));
            }
        }
        
        /// <summary>
        /// show_game_goodRushTooltip is sent exactly as written, including letter case, like every
        /// event string here.
        /// </summary>
        public void tooltip_show_game_goodRushTooltip()
        {
            Log.Info("Sending event tooltip show_game_goodRushTooltip");
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodRushTooltip")));
        }
        
        /// <summary>
        /// With marshal true the entry "Sending event tooltip show_game_goodRushTooltip" is logged
        /// before the marshalled send.
        /// </summary>
        public void tooltip_show_game_goodRushTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_goodRushTooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodRushTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodRushTooltip"));
            }
        }
        
        /// <summary>
        /// show_game_rewardWaitingTooltip is sent to _tooltip only. The panel and button state
        /// machines are untouched.
        /// </summary>
        public void tooltip_show_game_rewardWaitingTooltip()
        {
            Log.Info("Sending event tooltip show_game_rewardWaitingTooltip");
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_rewardWaitingTooltip")));
        }
        
        /// <summary>
        /// This is the same two-branch pattern as the other tooltip _Sync methods.
        /// </summary>
        public void tooltip_show_game_rewardWaitingTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_rewardWaitingTooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_rewardWaitingTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_rewardWaitingTooltip"));
            }
        }
        
        /// <summary>
        /// show_game_keepSpinningMinsTooltip is a different string from
        /// show_game_keepSpinningTooltip. This class does not tie either one to a particular text
        /// node.
        /// </summary>
        public void tooltip_show_game_keepSpinningMinsTooltip()
        {
            Log.Info("Sending event tooltip show_game_keepSpinningMinsTooltip");
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningMinsTooltip")));
        }
        
        /// <summary>
        /// The direct branch sends the Mins variant without logging.
        /// </summary>
        public void tooltip_show_game_keepSpinningMinsTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_keepSpinningMinsTooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningMinsTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningMinsTooltip"));
            }
        }
        
        /// <summary>
        /// hide_Tooltip is the only tooltip event without the show_game_ prefix. Its capital T is
        /// part of the string sent.
        /// </summary>
        public void tooltip_hide_Tooltip()
        {
            Log.Info("Sending event tooltip hide_Tooltip");
            ContextMarshaller.MarshalAsync(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
        }
        
        /// <summary>
        /// Calling this with false from the game's context hides the tooltip, as far as the state
        /// machine handles hide_Tooltip, before the method returns.
        /// </summary>
        public void tooltip_hide_Tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_Tooltip");
                ContextMarshaller.Marshal(this.Game,() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"));
            }
        }
        
        /// <summary>
        /// dis goes to the panel button's own state machine. It does not detach OnpanelBtnClicked,
        /// so if the button still raises Clicked the click is forwarded.
        /// </summary>
        public void panelBtn_dis()
        {
            Log.Info("Sending event panelBtn dis");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// Both branches send dis to _panelBtn. The flag only picks the thread handling and whether
        /// a log entry is written.
        /// </summary>
        public void panelBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn dis");
                ContextMarshaller.Marshal(this.Game,() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// up is also an arrowBtn event. This method sends it to _panelBtn only, because the field
        /// in the lambda sets the target.
        /// </summary>
        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        /// <summary>
        /// With false, up reaches _panelBtn's state machine on the calling thread.
        /// </summary>
        public void panelBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn up");
                ContextMarshaller.Marshal(this.Game,() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// panelStates receives a separate show or hide event for each item index 0, 1 and 2. Each
        /// index has to be sent on its own.
        /// </summary>
        public void panelStates_panel_item_0_hide()
        {
            // The event string carries the item index, here 0. The log uses panelStates as the
            // node name.
            Log.Info("Sending event panelStates panel_item_0_hide");
            // The send goes to _panelStates, the parent of all three items, not to _item_0. No
            // method in this class sends events to the item nodes themselves.
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_0_hide")));
        }
        
        /// <summary>
        /// Same two-branch pattern, with panel_item_0_hide sent to _panelStates.
        /// </summary>
        public void panelStates_panel_item_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_item_0_hide");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_0_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_0_hide"));
            }
        }
        
        /// <summary>
        /// panel_item_0_show is the counterpart string for index 0. No method takes an index, so
        /// index 0 maps to this method by name alone.
        /// </summary>
        public void panelStates_panel_item_0_show()
        {
            Log.Info("Sending event panelStates panel_item_0_show");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_0_show")));
        }
        
        /// <summary>
        /// The direct branch sends panel_item_0_show without logging.
        /// </summary>
        public void panelStates_panel_item_0_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_item_0_show");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_0_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_0_show"));
            }
        }
        
        /// <summary>
        /// For index 1 the string is panel_item_1_hide. Hiding items 0 and 2 needs their own calls.
        /// </summary>
        public void panelStates_panel_item_1_hide()
        {
            Log.Info("Sending event panelStates panel_item_1_hide");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_1_hide")));
        }
        
        /// <summary>
        /// Both branches send panel_item_1_hide to _panelStates.
        /// </summary>
        public void panelStates_panel_item_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_item_1_hide");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_1_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_1_hide"));
            }
        }
        
        /// <summary>
        /// panel_item_1_show reaches _panelStates. _item_1's taskStates and rotateSymbolsHolder are
        /// not sent anything by this call.
        /// </summary>
        public void panelStates_panel_item_1_show()
        {
            Log.Info("Sending event panelStates panel_item_1_show");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_1_show")));
        }
        
        /// <summary>
        /// With marshal true the entry reads "Sending event panelStates panel_item_1_show".
        /// </summary>
        public void panelStates_panel_item_1_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_item_1_show");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_1_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_1_show"));
            }
        }
        
        /// <summary>
        /// For index 2 the string is panel_item_2_hide. All three hide strings differ only in that
        /// digit.
        /// </summary>
        public void panelStates_panel_item_2_hide()
        {
            Log.Info("Sending event panelStates panel_item_2_hide");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_2_hide")));
        }
        
        /// <summary>
        /// The direct branch sends panel_item_2_hide on the caller's thread.
        /// </summary>
        public void panelStates_panel_item_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_item_2_hide");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_2_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_2_hide"));
            }
        }
        
        /// <summary>
        /// panel_item_2_show is the last of the six per-item strings: show and hide for indices 0,
        /// 1 and 2.
        /// </summary>
        public void panelStates_panel_item_2_show()
        {
            Log.Info("Sending event panelStates panel_item_2_show");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_2_show")));
        }
        
        /// <summary>
        /// Both branches send the same panel_item_2_show string.
        /// </summary>
        public void panelStates_panel_item_2_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_item_2_show");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_2_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_item_2_show"));
            }
        }
        
        /// <summary>
        /// panel_completed, panel_regular_completed, panel_completed_regular and panel_regular are
        /// four distinct strings for _panelStates. No method checks which one was sent last.
        /// </summary>
        public void panelStates_panel_completed()
        {
            Log.Info("Sending event panelStates panel_completed");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_completed")));
        }
        
        /// <summary>
        /// The direct branch sends panel_completed without logging.
        /// </summary>
        public void panelStates_panel_completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_completed");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_completed")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_completed"));
            }
        }
        
        /// <summary>
        /// panel_regular_completed and panel_completed_regular are different strings, not aliases.
        /// Each has its own method pair.
        /// </summary>
        public void panelStates_panel_regular_completed()
        {
            Log.Info("Sending event panelStates panel_regular_completed");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_completed")));
        }
        
        /// <summary>
        /// This follows the same pattern, with panel_regular_completed as the string.
        /// </summary>
        public void panelStates_panel_regular_completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_regular_completed");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_completed")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_completed"));
            }
        }
        
        /// <summary>
        /// panel_completed_regular is sent exactly as spelled, with completed before regular.
        /// </summary>
        public void panelStates_panel_completed_regular()
        {
            Log.Info("Sending event panelStates panel_completed_regular");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_completed_regular")));
        }
        
        /// <summary>
        /// With marshal true, Marshal runs the send in the game's context.
        /// </summary>
        public void panelStates_panel_completed_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_completed_regular");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_completed_regular")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_completed_regular"));
            }
        }
        
        /// <summary>
        /// panel_regular is sent with no guard on the current panel state.
        /// </summary>
        public void panelStates_panel_regular()
        {
            Log.Info("Sending event panelStates panel_regular");
            ContextMarshaller.MarshalAsync(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
        }
        
        /// <summary>
        /// Both branches target _panelStates.
        /// </summary>
        public void panelStates_panel_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_regular");
                ContextMarshaller.Marshal(this.Game,() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular"));
            }
        }
        
        /// <summary>
        /// Indicator events go to _indicator, which sits under _panelStates. Sending one does not
        /// change the _value text.
        /// </summary>
        public void indicator_add()
        {
            Log.Info("Sending event indicator add");
            ContextMarshaller.MarshalAsync(this.Game,() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("add")));
        }
        
        /// <summary>
        /// The direct branch sends add to _indicator on the calling thread.
        /// </summary>
        public void indicator_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator add");
                ContextMarshaller.Marshal(this.Game,() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("add")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("add"));
            }
        }
        
        /// <summary>
        /// show_static and show are separate strings. Each method sends only its own.
        /// </summary>
        public void indicator_show_static()
        {
            Log.Info("Sending event indicator show_static");
            ContextMarshaller.MarshalAsync(this.Game,() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
        }
        
        /// <summary>
        /// This follows the same two-branch pattern, with show_static.
        /// </summary>
        public void indicator_show_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator show_static");
                ContextMarshaller.Marshal(this.Game,() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
            }
        }
        
        /// <summary>
        /// indicator_show sends show. Because the lambda reads _indicator when it runs, this relies
        /// on the field set during construction.
        /// </summary>
        public void indicator_show()
        {
            Log.Info("Sending event indicator show");
            ContextMarshaller.MarshalAsync(this.Game,() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// With false, no log entry is written for this show.
        /// </summary>
        public void indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator show");
                ContextMarshaller.Marshal(this.Game,() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// hide is also an arrowBtn event. Here the captured _indicator field makes _indicator the
        /// target.
        /// </summary>
        public void indicator_hide()
        {
            Log.Info("Sending event indicator hide");
            ContextMarshaller.MarshalAsync(this.Game,() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// Both branches send hide to _indicator, not to _arrowBtn.
        /// </summary>
        public void indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator hide");
                ContextMarshaller.Marshal(this.Game,() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// level_anim changes only _levelIndicatorStates' state machine. The _valueLevel text stays
        /// as set.
        /// </summary>
        public void levelIndicatorStates_level_anim()
        {
            Log.Info("Sending event levelIndicatorStates level_anim");
            ContextMarshaller.MarshalAsync(this.Game,() => _levelIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("level_anim")));
        }
        
        /// <summary>
        /// The direct branch sends level_anim without logging.
        /// </summary>
        public void levelIndicatorStates_level_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelIndicatorStates level_anim");
                ContextMarshaller.Marshal(this.Game,() => _levelIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("level_anim")));
            }
            else
            {
                _levelIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("level_anim"));
            }
        }
        
        /// <summary>
        /// level_regular is the second of the two level strings and goes to the same node.
        /// </summary>
        public void levelIndicatorStates_level_regular()
        {
            Log.Info("Sending event levelIndicatorStates level_regular");
            ContextMarshaller.MarshalAsync(this.Game,() => _levelIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("level_regular")));
        }
        
        /// <summary>
        /// This follows the same pattern, with level_regular.
        /// </summary>
        public void levelIndicatorStates_level_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelIndicatorStates level_regular");
                ContextMarshaller.Marshal(this.Game,() => _levelIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("level_regular")));
            }
            else
            {
                _levelIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("level_regular"));
            }
        }
        
        /// <summary>
        /// The item_2, item_1 and item_0 task events share names but go to three separate state
        /// machines, one per item.
        /// </summary>
        public void item_2taskStates_task_ew()
        {
            // The log node name item_2taskStates joins the item and the part with no separator,
            // matching the field name.
            Log.Info("Sending event item_2taskStates task_ew");
            // _item_2taskStates was found under _item_2. So this reaches only item_2's taskStates,
            // even though all three items use that child name.
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
        }
        
        /// <summary>
        /// Both branches send task_ew to item_2's taskStates.
        /// </summary>
        public void item_2taskStates_task_ew_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2taskStates task_ew");
                ContextMarshaller.Marshal(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
            }
            else
            {
                _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew"));
            }
        }
        
        /// <summary>
        /// Each item has seven task_* strings: task_ew, task_bw, task_spins, task_mw, task_respin,
        /// task_fs and task_coins. Each string has its own method pair per item.
        /// </summary>
        public void item_2taskStates_task_bw()
        {
            Log.Info("Sending event item_2taskStates task_bw");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
        }
        
        /// <summary>
        /// The direct branch sends task_bw to item_2's taskStates without logging.
        /// </summary>
        public void item_2taskStates_task_bw_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2taskStates task_bw");
                ContextMarshaller.Marshal(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
            }
            else
            {
                _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw"));
            }
        }
        
        /// <summary>
        /// task_spins for item_2 does not change item_1 or item_0. Those need their own calls.
        /// </summary>
        public void item_2taskStates_task_spins()
        {
            Log.Info("Sending event item_2taskStates task_spins");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
        }
        
        /// <summary>
        /// This follows the same pattern, with task_spins.
        /// </summary>
        public void item_2taskStates_task_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2taskStates task_spins");
                ContextMarshaller.Marshal(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
            }
            else
            {
                _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins"));
            }
        }
        
        /// <summary>
        /// task_mw goes to _item_2taskStates. No task string is checked against the others before
        /// sending.
        /// </summary>
        public void item_2taskStates_task_mw()
        {
            Log.Info("Sending event item_2taskStates task_mw");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
        }
        
        /// <summary>
        /// With false, task_mw is sent on the calling thread.
        /// </summary>
        public void item_2taskStates_task_mw_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2taskStates task_mw");
                ContextMarshaller.Marshal(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
            }
            else
            {
                _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw"));
            }
        }
        
        /// <summary>
        /// task_respin is sent as written, to item_2's taskStates only.
        /// </summary>
        public void item_2taskStates_task_respin()
        {
            Log.Info("Sending event item_2taskStates task_respin");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
        }
        
        /// <summary>
        /// Both branches target _item_2taskStates.
        /// </summary>
        public void item_2taskStates_task_respin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2taskStates task_respin");
                ContextMarshaller.Marshal(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
            }
            else
            {
                _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin"));
            }
        }
        
        /// <summary>
        /// task_fs goes to item_2's taskStates. The rotate-symbols holder beside it is not touched.
        /// </summary>
        public void item_2taskStates_task_fs()
        {
            Log.Info("Sending event item_2taskStates task_fs");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
        }
        
        /// <summary>
        /// The direct branch sends task_fs without logging.
        /// </summary>
        public void item_2taskStates_task_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2taskStates task_fs");
                ContextMarshaller.Marshal(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
            }
            else
            {
                _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs"));
            }
        }
        
        /// <summary>
        /// task_coins is the last of item_2's seven task strings.
        /// </summary>
        public void item_2taskStates_task_coins()
        {
            Log.Info("Sending event item_2taskStates task_coins");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
        }
        
        /// <summary>
        /// This follows the same pattern, with task_coins.
        /// </summary>
        public void item_2taskStates_task_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2taskStates task_coins");
                ContextMarshaller.Marshal(this.Game,() => _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
            }
            else
            {
                _item_2taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins"));
            }
        }
        
        /// <summary>
        /// The rotate-symbols events go to the holder node. The digits_count text beneath it is not
        /// changed here.
        /// </summary>
        public void item_2rotateSymbolsHolder_anim()
        {
            // This is logged as "Sending event item_2rotateSymbolsHolder anim", which tells it
            // apart from the winAnim anim entry.
            Log.Info("Sending event item_2rotateSymbolsHolder anim");
            // The target is the holder found under _item_2. The text node found beneath it keeps
            // whatever value callers last set.
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        
        /// <summary>
        /// Both branches send anim to item_2's holder.
        /// </summary>
        public void item_2rotateSymbolsHolder_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2rotateSymbolsHolder anim");
                ContextMarshaller.Marshal(this.Game,() => _item_2rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _item_2rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        
        /// <summary>
        /// default here reaches item_2's holder only. The btnPanel default event is a separate
        /// method on a separate node.
        /// </summary>
        public void item_2rotateSymbolsHolder_default()
        {
            Log.Info("Sending event item_2rotateSymbolsHolder default");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_2rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        /// <summary>
        /// The direct branch sends default to item_2's holder without logging.
        /// </summary>
        public void item_2rotateSymbolsHolder_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2rotateSymbolsHolder default");
                ContextMarshaller.Marshal(this.Game,() => _item_2rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _item_2rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// This is the item_1 counterpart of item_2taskStates_task_ew. The target is
        /// _item_1taskStates, found under _item_1.
        /// </summary>
        public void item_1taskStates_task_ew()
        {
            Log.Info("Sending event item_1taskStates task_ew");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
        }
        
        /// <summary>
        /// Both branches send task_ew to item_1's taskStates.
        /// </summary>
        public void item_1taskStates_task_ew_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1taskStates task_ew");
                ContextMarshaller.Marshal(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
            }
            else
            {
                _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew"));
            }
        }
        
        /// <summary>
        /// task_bw for item_1 is independent of the same event sent to item_2 or item_0.
        /// </summary>
        public void item_1taskStates_task_bw()
        {
            Log.Info("Sending event item_1taskStates task_bw");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
        }
        
        /// <summary>
        /// This follows the same pattern, with task_bw for item_1.
        /// </summary>
        public void item_1taskStates_task_bw_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1taskStates task_bw");
                ContextMarshaller.Marshal(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
            }
            else
            {
                _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw"));
            }
        }
        
        /// <summary>
        /// task_spins reaches item_1's taskStates only.
        /// </summary>
        public void item_1taskStates_task_spins()
        {
            Log.Info("Sending event item_1taskStates task_spins");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
        }
        
        /// <summary>
        /// With false, task_spins is sent on the caller's thread.
        /// </summary>
        public void item_1taskStates_task_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1taskStates task_spins");
                ContextMarshaller.Marshal(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
            }
            else
            {
                _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins"));
            }
        }
        
        /// <summary>
        /// task_mw goes to _item_1taskStates.
        /// </summary>
        public void item_1taskStates_task_mw()
        {
            Log.Info("Sending event item_1taskStates task_mw");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
        }
        
        /// <summary>
        /// Both branches target item_1's taskStates.
        /// </summary>
        public void item_1taskStates_task_mw_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1taskStates task_mw");
                ContextMarshaller.Marshal(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
            }
            else
            {
                _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw"));
            }
        }
        
        /// <summary>
        /// task_respin for item_1 is sent as written.
        /// </summary>
        public void item_1taskStates_task_respin()
        {
            Log.Info("Sending event item_1taskStates task_respin");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
        }
        
        /// <summary>
        /// The direct branch sends task_respin without logging.
        /// </summary>
        public void item_1taskStates_task_respin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1taskStates task_respin");
                ContextMarshaller.Marshal(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
            }
            else
            {
                _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin"));
            }
        }
        
        /// <summary>
        /// task_fs goes to item_1's taskStates. item_1's holder is untouched.
        /// </summary>
        public void item_1taskStates_task_fs()
        {
            Log.Info("Sending event item_1taskStates task_fs");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
        }
        
        /// <summary>
        /// This follows the same pattern, with task_fs for item_1.
        /// </summary>
        public void item_1taskStates_task_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1taskStates task_fs");
                ContextMarshaller.Marshal(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
            }
            else
            {
                _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs"));
            }
        }
        
        /// <summary>
        /// task_coins is the last of item_1's seven task strings.
        /// </summary>
        public void item_1taskStates_task_coins()
        {
            Log.Info("Sending event item_1taskStates task_coins");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
        }
        
        /// <summary>
        /// Both branches send task_coins to item_1's taskStates.
        /// </summary>
        public void item_1taskStates_task_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1taskStates task_coins");
                ContextMarshaller.Marshal(this.Game,() => _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
            }
            else
            {
                _item_1taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins"));
            }
        }
        
        /// <summary>
        /// anim goes to the holder found under _item_1, not to the holders of item_2 or item_0.
        /// </summary>
        public void item_1rotateSymbolsHolder_anim()
        {
            Log.Info("Sending event item_1rotateSymbolsHolder anim");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        
        /// <summary>
        /// The direct branch sends anim to item_1's holder.
        /// </summary>
        public void item_1rotateSymbolsHolder_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1rotateSymbolsHolder anim");
                ContextMarshaller.Marshal(this.Game,() => _item_1rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _item_1rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        
        /// <summary>
        /// default reaches item_1's holder only.
        /// </summary>
        public void item_1rotateSymbolsHolder_default()
        {
            Log.Info("Sending event item_1rotateSymbolsHolder default");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_1rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        /// <summary>
        /// This follows the same pattern, with default for item_1's holder.
        /// </summary>
        public void item_1rotateSymbolsHolder_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1rotateSymbolsHolder default");
                ContextMarshaller.Marshal(this.Game,() => _item_1rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _item_1rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// This is the item_0 counterpart. The target _item_0taskStates was found under _item_0,
        /// the last item resolved.
        /// </summary>
        public void item_0taskStates_task_ew()
        {
            Log.Info("Sending event item_0taskStates task_ew");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
        }
        
        /// <summary>
        /// Both branches send task_ew to item_0's taskStates.
        /// </summary>
        public void item_0taskStates_task_ew_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0taskStates task_ew");
                ContextMarshaller.Marshal(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew")));
            }
            else
            {
                _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_ew"));
            }
        }
        
        /// <summary>
        /// task_bw for item_0 leaves the other two items' state machines alone.
        /// </summary>
        public void item_0taskStates_task_bw()
        {
            Log.Info("Sending event item_0taskStates task_bw");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
        }
        
        /// <summary>
        /// This follows the same pattern, with task_bw for item_0.
        /// </summary>
        public void item_0taskStates_task_bw_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0taskStates task_bw");
                ContextMarshaller.Marshal(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw")));
            }
            else
            {
                _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_bw"));
            }
        }
        
        /// <summary>
        /// task_spins reaches item_0's taskStates only.
        /// </summary>
        public void item_0taskStates_task_spins()
        {
            Log.Info("Sending event item_0taskStates task_spins");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
        }
        
        /// <summary>
        /// With false, no log entry is written for this send.
        /// </summary>
        public void item_0taskStates_task_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0taskStates task_spins");
                ContextMarshaller.Marshal(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins")));
            }
            else
            {
                _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_spins"));
            }
        }
        
        /// <summary>
        /// task_mw goes to _item_0taskStates.
        /// </summary>
        public void item_0taskStates_task_mw()
        {
            Log.Info("Sending event item_0taskStates task_mw");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
        }
        
        /// <summary>
        /// Both branches target item_0's taskStates.
        /// </summary>
        public void item_0taskStates_task_mw_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0taskStates task_mw");
                ContextMarshaller.Marshal(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw")));
            }
            else
            {
                _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_mw"));
            }
        }
        
        /// <summary>
        /// task_respin for item_0 is sent as written.
        /// </summary>
        public void item_0taskStates_task_respin()
        {
            Log.Info("Sending event item_0taskStates task_respin");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
        }
        
        /// <summary>
        /// The direct branch sends task_respin on the caller's thread.
        /// </summary>
        public void item_0taskStates_task_respin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0taskStates task_respin");
                ContextMarshaller.Marshal(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin")));
            }
            else
            {
                _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_respin"));
            }
        }
        
        /// <summary>
        /// task_fs goes to item_0's taskStates only.
        /// </summary>
        public void item_0taskStates_task_fs()
        {
            Log.Info("Sending event item_0taskStates task_fs");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
        }
        
        /// <summary>
        /// This follows the same pattern, with task_fs for item_0.
        /// </summary>
        public void item_0taskStates_task_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0taskStates task_fs");
                ContextMarshaller.Marshal(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs")));
            }
            else
            {
                _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_fs"));
            }
        }
        
        /// <summary>
        /// task_coins is the last of item_0's seven task strings.
        /// </summary>
        public void item_0taskStates_task_coins()
        {
            Log.Info("Sending event item_0taskStates task_coins");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
        }
        
        /// <summary>
        /// Both branches send task_coins to item_0's taskStates.
        /// </summary>
        public void item_0taskStates_task_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0taskStates task_coins");
                ContextMarshaller.Marshal(this.Game,() => _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins")));
            }
            else
            {
                _item_0taskStates.StateMachine.SendEvent(new ParamEvent<string>("task_coins"));
            }
        }
        
        /// <summary>
        /// anim goes to the holder under _item_0. The log names item_0rotateSymbolsHolder.
        /// </summary>
        public void item_0rotateSymbolsHolder_anim()
        {
            Log.Info("Sending event item_0rotateSymbolsHolder anim");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        
        /// <summary>
        /// The direct branch sends anim to item_0's holder without logging.
        /// </summary>
        public void item_0rotateSymbolsHolder_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0rotateSymbolsHolder anim");
                ContextMarshaller.Marshal(this.Game,() => _item_0rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _item_0rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        
        /// <summary>
        /// default reaches item_0's holder only.
        /// </summary>
        public void item_0rotateSymbolsHolder_default()
        {
            Log.Info("Sending event item_0rotateSymbolsHolder default");
            ContextMarshaller.MarshalAsync(this.Game,() => _item_0rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        /// <summary>
        /// This follows the same pattern, with default for item_0's holder.
        /// </summary>
        public void item_0rotateSymbolsHolder_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0rotateSymbolsHolder default");
                ContextMarshaller.Marshal(this.Game,() => _item_0rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _item_0rotateSymbolsHolder.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// timerBGStates is the parent of timerStates. These two state machines take different
        /// event names and are driven separately.
        /// </summary>
        public void timerBGStates_timer_hide()
        {
            // timer_hide and timer_static_hide are different strings. This method sends timer_hide
            // only.
            Log.Info("Sending event timerBGStates timer_hide");
            ContextMarshaller.MarshalAsync(this.Game,() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }
        
        /// <summary>
        /// Both branches send timer_hide to _timerBGStates.
        /// </summary>
        public void timerBGStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_hide");
                ContextMarshaller.Marshal(this.Game,() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }
        
        /// <summary>
        /// timer_static goes to _timerBGStates. The _timerTxt text is not written.
        /// </summary>
        public void timerBGStates_timer_static()
        {
            Log.Info("Sending event timerBGStates timer_static");
            ContextMarshaller.MarshalAsync(this.Game,() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }
        
        /// <summary>
        /// With false, timer_static is sent directly without logging.
        /// </summary>
        public void timerBGStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static");
                ContextMarshaller.Marshal(this.Game,() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }
        
        /// <summary>
        /// timer_show is sent to _timerBGStates with no check on the timer's current state.
        /// </summary>
        public void timerBGStates_timer_show()
        {
            Log.Info("Sending event timerBGStates timer_show");
            ContextMarshaller.MarshalAsync(this.Game,() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
        }
        
        /// <summary>
        /// This follows the same pattern, with timer_show.
        /// </summary>
        public void timerBGStates_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_show");
                ContextMarshaller.Marshal(this.Game,() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
        }
        
        /// <summary>
        /// timer_static_hide is one string, not timer_static followed by timer_hide.
        /// </summary>
        public void timerBGStates_timer_static_hide()
        {
            Log.Info("Sending event timerBGStates timer_static_hide");
            ContextMarshaller.MarshalAsync(this.Game,() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
        }
        
        /// <summary>
        /// Both branches send timer_static_hide to _timerBGStates.
        /// </summary>
        public void timerBGStates_timer_static_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static_hide");
                ContextMarshaller.Marshal(this.Game,() => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
            }
        }
        
        /// <summary>
        /// last_day_timer goes to _timerStates, the node found under _timerBGStates. It does not
        /// write _timerTxt.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(this.Game,() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }
        
        /// <summary>
        /// The direct branch sends last_day_timer on the calling thread.
        /// </summary>
        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(this.Game,() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        
        /// <summary>
        /// default_timer is the second of the two timerStates strings.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(this.Game,() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }
        
        /// <summary>
        /// This follows the same pattern, with default_timer.
        /// </summary>
        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(this.Game,() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        
        /// <summary>
        /// bgAnim_shine goes to _bgAnimStates, a part separate from the panel and timer nodes.
        /// </summary>
        public void bgAnimStates_bgAnim_shine()
        {
            Log.Info("Sending event bgAnimStates bgAnim_shine");
            ContextMarshaller.MarshalAsync(this.Game,() => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_shine")));
        }
        
        /// <summary>
        /// Both branches send bgAnim_shine to _bgAnimStates.
        /// </summary>
        public void bgAnimStates_bgAnim_shine_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bgAnimStates bgAnim_shine");
                ContextMarshaller.Marshal(this.Game,() => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_shine")));
            }
            else
            {
                _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_shine"));
            }
        }
        
        /// <summary>
        /// bgAnim_part is sent as written to _bgAnimStates.
        /// </summary>
        public void bgAnimStates_bgAnim_part()
        {
            Log.Info("Sending event bgAnimStates bgAnim_part");
            ContextMarshaller.MarshalAsync(this.Game,() => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_part")));
        }
        
        /// <summary>
        /// With false, bgAnim_part is sent without logging.
        /// </summary>
        public void bgAnimStates_bgAnim_part_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bgAnimStates bgAnim_part");
                ContextMarshaller.Marshal(this.Game,() => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_part")));
            }
            else
            {
                _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_part"));
            }
        }
        
        /// <summary>
        /// The event name is sent exactly as spelled here. It has to match the scene's state
        /// machine for the event to have any effect.
        /// </summary>
        public void bgAnimStates_bgAnim_empry()
        {
            Log.Info("Sending event bgAnimStates bgAnim_empry");
            ContextMarshaller.MarshalAsync(this.Game,() => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_empry")));
        }
        
        /// <summary>
        /// Both branches send the same bgAnim_empry string, so the marshalled and direct paths
        /// reach the same event.
        /// </summary>
        public void bgAnimStates_bgAnim_empry_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bgAnimStates bgAnim_empry");
                ContextMarshaller.Marshal(this.Game,() => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_empry")));
            }
            else
            {
                _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bgAnim_empry"));
            }
        }
        
        /// <summary>
        /// up2 is a separate event from up on the same arrow button state machine.
        /// </summary>
        public void arrowBtn_up2()
        {
            // The log reads "Sending event arrowBtn up2".
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(this.Game,() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }
        
        /// <summary>
        /// This follows the same pattern, with up2 to _arrowBtn.
        /// </summary>
        public void arrowBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up2");
                ContextMarshaller.Marshal(this.Game,() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
        
        /// <summary>
        /// hide goes to _arrowBtn's state machine. The _indicator hide is a separate method.
        /// </summary>
        public void arrowBtn_hide()
        {
            Log.Info("Sending event arrowBtn hide");
            ContextMarshaller.MarshalAsync(this.Game,() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// The direct branch sends hide to _arrowBtn on the caller's thread.
        /// </summary>
        public void arrowBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn hide");
                ContextMarshaller.Marshal(this.Game,() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// up here reaches _arrowBtn. panelBtn_up sends the same string to _panelBtn.
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(this.Game,() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        /// <summary>
        /// Both branches send up to _arrowBtn.
        /// </summary>
        public void arrowBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up");
                ContextMarshaller.Marshal(this.Game,() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        

        #endregion

        #region  Triggers

        /// <summary>
        /// Raised by OnpanelBtnClicked, which is attached to _panelBtn.Clicked while the view is
        /// being built. It has no arguments, so subscribers cannot tell which click caused it.
        /// </summary>
        public event Action panelBtnClicked;
        /// <summary>
        /// Subclasses can override this to react to the click, and must call base to keep the log
        /// entry and the event. The null check means a click with no subscribers is only logged.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            // The entry is logged before subscribers run, so it appears even if a subscriber
            // throws.
            Log.Info("panelBtnClicked");
            // Subscribers run one after another, in the order they were added, on the thread that
            // raised Clicked. If one throws, the later ones are skipped and the exception leaves
            // this method.
            if (panelBtnClicked != null)
                panelBtnClicked();
        }

        /// <summary>
        /// Raised by OnarrowBtnClicked, which is attached to _arrowBtn.Clicked while the view is
        /// being built.
        /// </summary>
        public event Action arrowBtnClicked;
        /// <summary>
        /// This follows the same rule as OnpanelBtnClicked. An override that skips base stops
        /// arrowBtnClicked from being raised.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            // An override that adds work after base sees arrowBtnClicked subscribers already run.
            Log.Info("arrowBtnClicked");
            // As with panelBtnClicked, subscribers run in the order added, and an exception from
            // one stops the rest.
            if (arrowBtnClicked != null)
                arrowBtnClicked();
        }

	#endregion
        /// <summary>
        /// Handlers are detached here because the buttons belong to the scene tree and can outlive
        /// this wrapper. The null checks cover a constructor that threw partway, where a button
        /// field may never have been assigned. Handlers are removed before base.Dispose so that no
        /// click is delivered while the base is tearing down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The trace is written whether disposing is true or false, and the handler removal
            // below runs in both cases.
            Log.Trace("Dispose");
            // Removing a handler that is not attached leaves the event unchanged, so repeating
            // these two steps does no damage.
            if (_panelBtn != null)
                _panelBtn.Clicked -= OnpanelBtnClicked;
            // The check and removal work the same way as for _panelBtn, here for the arrow
            // button's handler.
            if (_arrowBtn != null)
                _arrowBtn.Clicked -= OnarrowBtnClicked;

            // The flag passes through unchanged, so the base sees the same disposing value this
            // override received.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// One static logger is shared by every instance. It is created when the class is first
        /// used, so it already exists before the constructor's first trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRush_PanelViewBase", null);

    }
}
