/*
 * Wraps a prebuilt scene subtree as a compensation popup view, giving typed access to its named
 * text nodes, plain nodes and buttons, and relaying string events to their state machines. The
 * constructor adopts the given root as a child, copies its bounding rect and resolves every named
 * node once, throwing ViewVerificationException at the first one missing, so a constructed
 * instance has every field set. Each event has a pair of methods: one hands the send to
 * ContextMarshaller.MarshalAsync with the Game, and its Sync twin uses ContextMarshaller.Marshal
 * or, when asked, calls the state machine directly. Clicks on the two buttons reach the public
 * OkBtnClicked and CloseBtnClicked events through overridable handlers, and Dispose removes those
 * subscriptions.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Compensation notification view.
    /// </summary>
    public class PopupsCompensationMultipleCompensationTemplateViewBase : Node
    {
        /// <summary>
        /// The log.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationMultipleCompensationTemplateViewBase");
        
        /// <summary>
        /// Root node
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// _compensationText field
        /// </summary>
        protected BitmapTextNode _compensationText;
        
        /// <summary>
        /// _contestBoostersCount field
        /// </summary>
        protected BitmapTextNode _contestBoostersCount;
        
        /// <summary>
        /// _snowflakesCount field
        /// </summary>
        protected BitmapTextNode _snowflakesCount;
        
        /// <summary>
        /// _candyCount field
        /// </summary>
        protected BitmapTextNode _candyCount;
        
        /// <summary>
        /// _chipsCount field
        /// </summary>
        protected BitmapTextNode _chipsCount;
        
        /// <summary>
        /// _freeSpinsCount field
        /// </summary>
        protected BitmapTextNode _freeSpinsCount;
        
        /// <summary>
        /// _chips field
        /// </summary>
        protected Node _chips;
        
        /// <summary>
        /// _scratchBadge field
        /// </summary>
        protected Node _scratchBadge;
        
        /// <summary>
        /// _packsCount field
        /// </summary>
        protected BitmapTextNode _packsCount;
        
        /// <summary>
        /// _candy field
        /// </summary>
        protected Node _candy;
        
        /// <summary>
        /// _pack field
        /// </summary>
        protected Node _pack;
        
        /// <summary>
        /// _xPBoostersCount field
        /// </summary>
        protected BitmapTextNode _xPBoostersCount;
        
        /// <summary>
        /// _xPBoosterDurationStates field
        /// </summary>
        protected Node _xPBoosterDurationStates;
        
        /// <summary>
        /// _xPBoosterDuration field
        /// </summary>
        protected BitmapTextNode _xPBoosterDuration;
        
        /// <summary>
        /// _bonusWheelCount field
        /// </summary>
        protected BitmapTextNode _bonusWheelCount;
        
        /// <summary>
        /// _okBtn field
        /// </summary>
        protected ButtonNode _okBtn;
        
        /// <summary>
        /// _closeBtn field
        /// </summary>
        protected ButtonNode _closeBtn;

        /// <summary>
        /// Scene root
        /// </summary>
        public Node SceneRoot
        {
            // Each getter in this class only returns a field filled during construction; none
            // repeats a lookup, so repeated reads yield the same node unless a subclass reassigns
            // the protected field.
            get
            {
                // This is the root passed to the constructor, which was added as a child of this
                // view rather than being the view itself, so work done on SceneRoot acts one level
                // below this instance.
                return _root;
            }
        }
        
        /// <summary>
        /// CompensationText field
        /// </summary>
        public BitmapTextNode CompensationText
        {
            get
            {
                // Found under the scene name "CompensationText"; renaming that node in the scene
                // makes construction throw rather than leaving this property null.
                return _compensationText;
            }
        }
        
        /// <summary>
        /// ContestBoostersCount field
        /// </summary>
        public BitmapTextNode ContestBoostersCount
        {
            get
            {
                // Looked up as "ContestBoostersCount", which matches the property name exactly,
                // unlike several lookups here that use a lower-case first letter.
                return _contestBoostersCount;
            }
        }
        
        /// <summary>
        /// SnowflakesCount field
        /// </summary>
        public BitmapTextNode SnowflakesCount
        {
            get
            {
                // The scene name searched for is "snowflakesCount" with a lower-case first letter,
                // so the scene node must keep that casing even though the property is capitalised.
                return _snowflakesCount;
            }
        }
        
        /// <summary>
        /// CandyCount field
        /// </summary>
        public BitmapTextNode CandyCount
        {
            get
            {
                // Resolved from the scene name "candyCount"; it is a separate node from Candy,
                // whose state machine takes the candy_n events.
                return _candyCount;
            }
        }
        
        /// <summary>
        /// ChipsCount field
        /// </summary>
        public BitmapTextNode ChipsCount
        {
            get
            {
                // Resolved from "chipsCount"; it is a separate node from Chips, which only
                // receives the CHIP_n state-machine events below.
                return _chipsCount;
            }
        }
        
        /// <summary>
        /// FreeSpinsCount field
        /// </summary>
        public BitmapTextNode FreeSpinsCount
        {
            get
            {
                // Looked up as "FreeSpinsCount" and typed as BitmapTextNode, so a node with that
                // name but another type counts as missing and fails construction.
                return _freeSpinsCount;
            }
        }
        
        /// <summary>
        /// Chips field
        /// </summary>
        public Node Chips
        {
            get
            {
                // A plain Node found as "chips"; the five chips_CHIP_n method pairs send their
                // events to this node's StateMachine.
                return _chips;
            }
        }
        
        /// <summary>
        /// ScratchBadge field
        /// </summary>
        public Node ScratchBadge
        {
            get
            {
                // Found as "scratchBadge"; its state machine receives only badge_show and
                // badge_hide from this class.
                return _scratchBadge;
            }
        }
        
        /// <summary>
        /// PacksCount field
        /// </summary>
        public BitmapTextNode PacksCount
        {
            get
            {
                // Resolved from "packsCount"; it is independent of Pack, which receives the pack_n
                // events.
                return _packsCount;
            }
        }
        
        /// <summary>
        /// Candy field
        /// </summary>
        public Node Candy
        {
            get
            {
                // Found as "candy"; the candy_candy_n methods target this node, with five event
                // names from candy_0 to candy_4.
                return _candy;
            }
        }
        
        /// <summary>
        /// Pack field
        /// </summary>
        public Node Pack
        {
            get
            {
                // Unlike the other plain nodes here, this one is looked up with a capital letter
                // as "Pack".
                return _pack;
            }
        }
        
        /// <summary>
        /// XPBoostersCount field
        /// </summary>
        public BitmapTextNode XPBoostersCount
        {
            get
            {
                // Resolved from "XPBoostersCount" under the root, while the neighbouring duration
                // text is looked up under XPBoosterDurationStates.
                return _xPBoostersCount;
            }
        }
        
        /// <summary>
        /// XPBoosterDurationStates field
        /// </summary>
        public Node XPBoosterDurationStates
        {
            get
            {
                // Serves two roles: its state machine receives hours, hour and minutes, and it is
                // the search scope used to find XPBoosterDuration.
                return _xPBoosterDurationStates;
            }
        }
        
        /// <summary>
        /// XPBoosterDuration field
        /// </summary>
        public BitmapTextNode XPBoosterDuration
        {
            get
            {
                // This text node is looked up only beneath XPBoosterDurationStates, so moving it
                // elsewhere in the scene makes construction throw even if it still exists under
                // the root.
                return _xPBoosterDuration;
            }
        }
        
        /// <summary>
        /// BonusWheelCount field
        /// </summary>
        public BitmapTextNode BonusWheelCount
        {
            get
            {
                // Resolved from "BonusWheelCount" as a BitmapTextNode; this class only exposes it
                // and sends it no events.
                return _bonusWheelCount;
            }
        }
        
        /// <summary>
        /// OkBtn field
        /// </summary>
        public ButtonNode OkBtn
        {
            get
            {
                // The constructor subscribes to this button's Clicked, and Dispose unsubscribes
                // from whichever button the field holds at that time, so a subclass that reassigns
                // the field leaves the handler on the original button.
                return _okBtn;
            }
        }
        
        /// <summary>
        /// CloseBtn field
        /// </summary>
        public ButtonNode CloseBtn
        {
            get
            {
                // Subscribed the same way as OkBtn; its clicks raise CloseBtnClicked, which is
                // separate from OkBtnClicked even if both lead to closing the popup.
                return _closeBtn;
            }
        }

        /// <summary>
        /// Event fires when OkBtn is clicked.
        /// </summary>
        public event Action OkBtnClicked;
        
        /// <summary>
        /// Event fires when CloseBtn is clicked.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="Popups.PopupsCompensationMultipleCompensationTemplateViewBase"/> class.
        /// </summary>
        public PopupsCompensationMultipleCompensationTemplateViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The base constructor has already run with root.Game and root.ContentManager, so a
            // null root throws NullReferenceException before this trace is written.
            Log.Trace("Constructor");
            // The bounding rect is assigned once here; this class does not apply later changes to
            // the root's bounds again.
            this.BoundingRect = root.BoundingRect;
            // The root is attached before any lookup, so if InitializeComponent throws, the
            // subtree is already a child of this partly built node.
            this.AddChild(root);
            // Each named node is looked up and checked in turn, throwing ViewVerificationException
            // with the field name at the first miss; the two Clicked subscriptions are added only
            // after every lookup succeeds, so failed construction leaves no click handlers
            // attached.
            InitializeComponent(root);
        }

        /// <summary>
        /// Init this instance
        /// </summary>
        protected override void OnInitialize()
        {
            // Adds only a trace entry; node lookups were already done in the constructor, so
            // nothing here depends on the order relative to the base call.
            Log.Trace("OnInitialize");
            // Initialization itself is left entirely to the base Node.
            base.OnInitialize();
        }

        /// <summary>
        /// On deinit event
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Only traces; click unsubscription happens in Dispose, not here, so a deinitialized
            // but undisposed view still forwards button clicks.
            Log.Trace("OnDeinitialize");
            // Teardown itself is left to the base Node.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)  throw new ViewVerificationException("Can not find field _compensationText");
            _contestBoostersCount = _root.BfSearch<BitmapTextNode>("ContestBoostersCount");
            if (_contestBoostersCount == null)  throw new ViewVerificationException("Can not find field _contestBoostersCount");
            _snowflakesCount = _root.BfSearch<BitmapTextNode>("snowflakesCount");
            if (_snowflakesCount == null)  throw new ViewVerificationException("Can not find field _snowflakesCount");
            _candyCount = _root.BfSearch<BitmapTextNode>("candyCount");
            if (_candyCount == null)  throw new ViewVerificationException("Can not find field _candyCount");
            _chipsCount = _root.BfSearch<BitmapTextNode>("chipsCount");
            if (_chipsCount == null)  throw new ViewVerificationException("Can not find field _chipsCount");
            _freeSpinsCount = _root.BfSearch<BitmapTextNode>("FreeSpinsCount");
            if (_freeSpinsCount == null)  throw new ViewVerificationException("Can not find field _freeSpinsCount");
            _chips = _root.BfSearch<Node>("chips");
            if (_chips == null)  throw new ViewVerificationException("Can not find field _chips");
            _scratchBadge = _root.BfSearch<Node>("scratchBadge");
            if (_scratchBadge == null)  throw new ViewVerificationException("Can not find field _scratchBadge");
            _packsCount = _root.BfSearch<BitmapTextNode>("packsCount");
            if (_packsCount == null)  throw new ViewVerificationException("Can not find field _packsCount");
            _candy = _root.BfSearch<Node>("candy");
            if (_candy == null)  throw new ViewVerificationException("Can not find field _candy");
            _pack = _root.BfSearch<Node>("Pack");
            if (_pack == null)  throw new ViewVerificationException("Can not find field _pack");
            _xPBoostersCount = _root.BfSearch<BitmapTextNode>("XPBoostersCount");
            if (_xPBoostersCount == null)  throw new ViewVerificationException("Can not find field _xPBoostersCount");
            _xPBoosterDurationStates = _root.BfSearch<Node>("XPBoosterDurationStates");
            if (_xPBoosterDurationStates == null)  throw new ViewVerificationException("Can not find field _xPBoosterDurationStates");
            _xPBoosterDuration = _xPBoosterDurationStates.BfSearch<BitmapTextNode>("XPBoosterDuration");
            if (_xPBoosterDuration == null)  throw new ViewVerificationException("Can not find field _xPBoosterDuration");
            _bonusWheelCount = _root.BfSearch<BitmapTextNode>("BonusWheelCount");
            if (_bonusWheelCount == null)  throw new ViewVerificationException("Can not find field _bonusWheelCount");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)  throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)  throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_3()
        {
            // The Info entry is written when the send is requested, not when the state machine
            // handles it, so log order can run ahead of the actual transition.
            Log.Info("Sending event chips CHIP_3");
            // The lambda captures this and reads _chips when it runs, building a new ParamEvent
            // each time; the string must match the event name the chips state machine expects.
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_3_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument goes through
            // ContextMarshaller.Marshal; passing false calls the state machine directly on the
            // caller's thread.
            if (marshal)
            {
                Log.Info("Sending event chips CHIP_3");
                // Marshal is the blocking counterpart used by every Sync method, while the plain
                // method of each pair uses MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                // This branch writes no log entry, so sends made with marshal set to false do not
                // appear in the Info log.
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_2()
        {
            Log.Info("Sending event chips CHIP_2");
            // Same pattern as CHIP_3; only the event string changes, and the five CHIP_n methods
            // all target the one chips node.
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chips CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_5()
        {
            Log.Info("Sending event chips CHIP_5");
            // Sends CHIP_5 through MarshalAsync; because sends are queued independently, two quick
            // calls reach the state machine in whatever order ContextMarshaller runs them.
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chips CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_4()
        {
            Log.Info("Sending event chips CHIP_4");
            // Each call builds a new ParamEvent with CHIP_4; no event instance is shared between
            // calls.
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chips CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_1()
        {
            Log.Info("Sending event chips CHIP_1");
            // Sends CHIP_1 to the chips state machine; these methods do not read or track which
            // chip state is current.
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void chips_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chips CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void scratchBadge_badge_show()
        {
            Log.Info("Sending event scratchBadge badge_show");
            // Targets scratchBadge rather than chips; calling badge_show twice simply sends the
            // event twice, since nothing here checks the badge's current state.
            ContextMarshaller.MarshalAsync(Game, () => _scratchBadge.StateMachine.SendEvent(new ParamEvent<string>("badge_show")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void scratchBadge_badge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchBadge badge_show");
                ContextMarshaller.Marshal(Game, () => _scratchBadge.StateMachine.SendEvent(new ParamEvent<string>("badge_show")));
            }
            else
            {
                _scratchBadge.StateMachine.SendEvent(new ParamEvent<string>("badge_show"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void scratchBadge_badge_hide()
        {
            Log.Info("Sending event scratchBadge badge_hide");
            // badge_hide is sent the same way as badge_show; whether the pair toggles visibility
            // depends on the scratchBadge state machine, not on this class.
            ContextMarshaller.MarshalAsync(Game, () => _scratchBadge.StateMachine.SendEvent(new ParamEvent<string>("badge_hide")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void scratchBadge_badge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scratchBadge badge_hide");
                ContextMarshaller.Marshal(Game, () => _scratchBadge.StateMachine.SendEvent(new ParamEvent<string>("badge_hide")));
            }
            else
            {
                _scratchBadge.StateMachine.SendEvent(new ParamEvent<string>("badge_hide"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_4()
        {
            Log.Info("Sending event candy candy_4");
            // The candy methods all send to the single candy node; candy_4 is one of five names
            // from candy_0 to candy_4.
            ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_4");
                ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_1()
        {
            Log.Info("Sending event candy candy_1");
            // Reads _candy when the queued lambda runs, so it relies on the field still holding
            // the node found at construction.
            ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_1");
                ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_3()
        {
            Log.Info("Sending event candy candy_3");
            // Logs at Info and queues candy_3; the Sync twin below logs only when marshal is true.
            ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_3");
                ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_2()
        {
            Log.Info("Sending event candy candy_2");
            // candy_2 follows the same asynchronous path through ContextMarshaller with this
            // view's Game.
            ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_2");
                ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_0()
        {
            Log.Info("Sending event candy candy_0");
            // candy_0 is the lowest of the candy event names; nothing in this class maps numeric
            // values onto these names.
            ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void candy_candy_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_0");
                ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_4()
        {
            Log.Info("Sending event Pack pack_4");
            // The Pack methods target _pack, found as "Pack", and send pack_1 to pack_5; this one
            // sends pack_4.
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Pack pack_4");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_5()
        {
            Log.Info("Sending event Pack pack_5");
            // pack_5 has no counterpart among the candy events, whose names stop at candy_4.
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Pack pack_5");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_5"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_2()
        {
            Log.Info("Sending event Pack pack_2");
            // Queues pack_2 on the Pack state machine through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Pack pack_2");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_3()
        {
            Log.Info("Sending event Pack pack_3");
            // Same shape as the other Pack senders, differing only in the pack_3 string.
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Pack pack_3");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_1()
        {
            Log.Info("Sending event Pack pack_1");
            // pack_1 is the lowest Pack event name sent from this class.
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void Pack_pack_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Pack pack_1");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_1"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void XPBoosterDurationStates_hours()
        {
            Log.Info("Sending event XPBoosterDurationStates hours");
            // Sends hours to XPBoosterDurationStates, the same node that contains
            // XPBoosterDuration; this class does not change the duration text itself.
            ContextMarshaller.MarshalAsync(Game, () => _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void XPBoosterDurationStates_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPBoosterDurationStates hours");
                ContextMarshaller.Marshal(Game, () => _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void XPBoosterDurationStates_hour()
        {
            Log.Info("Sending event XPBoosterDurationStates hour");
            // hour and hours are separate event names, and the caller picks which one to send; no
            // method here chooses between them from a number.
            ContextMarshaller.MarshalAsync(Game, () => _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hour")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void XPBoosterDurationStates_hour_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPBoosterDurationStates hour");
                ContextMarshaller.Marshal(Game, () => _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hour")));
            }
            else
            {
                _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hour"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void XPBoosterDurationStates_minutes()
        {
            Log.Info("Sending event XPBoosterDurationStates minutes");
            // minutes is the third of the three duration event names this class sends to
            // XPBoosterDurationStates.
            ContextMarshaller.MarshalAsync(Game, () => _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void XPBoosterDurationStates_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPBoosterDurationStates minutes");
                ContextMarshaller.Marshal(Game, () => _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _xPBoosterDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            // Sends click_sound_play to the OK button's own state machine; this is separate from
            // the Clicked event the constructor subscribed to.
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            // click_sound_default is sent the same way; this class keeps no record of which sound
            // event was sent last.
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // hide goes to the close button's state machine; it does not unsubscribe
            // OnCloseBtnClicked, so clicks are still forwarded while the handler is attached.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            // Sends up to the close button's state machine through the same MarshalAsync path.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            // Same event name as OkBtn_click_sound_play but a different target node, so each
            // button's sound state is driven separately.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            // Last of the close button senders; like the others it needs a constructed instance,
            // because _closeBtn is read when the lambda runs.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sends event
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Fires when OkBtn is clicked.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            // Runs when the OK button's Clicked fires, because the constructor subscribed this
            // method; a subclass override that skips the base call also skips this log and the
            // public event.
            Log.Info("OkBtnClicked");
            // With no subscribers the click is only logged; the check prevents invoking a null
            // delegate.
            if (OkBtnClicked != null)
            {
                // Subscribers run synchronously in subscription order, inside the button's Clicked
                // call.
                OkBtnClicked();
            }
        }
        
        /// <summary>
        /// Fires when CloseBtn is clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // Runs when the close button's Clicked fires; it is overridable in the same way as
            // OnOkBtnClicked.
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                // Invokes every CloseBtnClicked subscriber; none receive arguments, since the
                // event type is a plain Action.
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Disposes the current instance, unsubscribes from events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Subscriptions made in the constructor are removed here before the base class
            // disposes its nodes.
            Log.Trace("Dispose");
            // The null check handles a view whose button field was never assigned or was cleared
            // by a subclass.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            // Removing the close handler means later clicks on that button no longer raise
            // CloseBtnClicked through this view.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            // Base disposal runs last, after both handlers have been detached.
            base.Dispose(disposing);
        }
    }
}// namespace
