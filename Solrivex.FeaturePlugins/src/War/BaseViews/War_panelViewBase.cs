/*
 * Wraps a prebuilt scene node tree as a view that exposes its named child nodes and drives their
 * state machines by event name. The constructor adopts the given root as a child and copies its
 * bounds. It then resolves each child by a breadth-first search, scoped under the parent found
 * just before it, and throws if any is absent. Public methods come in pairs that send one fixed
 * string event to one node's state machine, either through ContextMarshaller or directly. Clicks
 * on the two buttons are re-raised as plain events and unhooked again in Dispose.
 */
using System;
using Pulse;
using Pulse.Scene;

using MetroLog;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// Base for a panel view: a Node that holds the tree it was given plus typed references into
    /// it. Every field below is filled once, inside the constructor. A constructed instance
    /// therefore either has all references set or was never returned, because a failed lookup
    /// throws.
    /// </summary>
    public class War_panelViewBase : Node
    {

        /// <summary>
        /// The node handed to the constructor, which also becomes this node's only added child; the
        /// first level of lookups starts from it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by searching the whole root tree; it is also the scope in which _timerTxt is
        /// looked up.
        /// </summary>
        protected Node _endTooltip;
            /// <summary>
            /// Searched only inside _endTooltip's subtree, so a node of the same name elsewhere
            /// under the root is not picked.
            /// </summary>
            protected BitmapTextNode _timerTxt;

        /// <summary>
        /// Found from the root; _panel and _arrowBtn are both looked up beneath it.
        /// </summary>
        protected Node _modes;
            /// <summary>
            /// Searched beneath _modes; every field indented under it is then searched beneath this
            /// node.
            /// </summary>
            protected Node _panel;
                /// <summary>
                /// Searched within _panel's subtree, as are the other fields down to _cardsTxt.
                /// </summary>
                protected Node _tooltipPlaceholder;

                /// <summary>
                /// Target of every tooltip_* method below; they all send events whose strings start
                /// with "tooltip_".
                /// </summary>
                protected Node _tooltip;
                /// <summary>
                /// Resolved and checked like the others, but nothing in this class reads it beyond
                /// the getter.
                /// </summary>
                protected Node _flyDestination;

                /// <summary>
                /// Its Clicked event is subscribed in InitializeComponent and re-raised as
                /// featureBtnClicked; it also receives the sound_play and sound_stop events.
                /// </summary>
                protected ButtonNode _featureBtn;

                /// <summary>
                /// Receives only the "anim" and "empty" events through the btnAnim_* methods.
                /// </summary>
                protected Node _btnAnim;

                /// <summary>
                /// Looked up with the BitmapTextNode type, so a node of that name with another type
                /// would not satisfy the search.
                /// </summary>
                protected BitmapTextNode _cardsTxt;


            /// <summary>
            /// Searched under _modes, not _panel, so it sits outside the panel subtree. Its Clicked
            /// event is forwarded as arrowBtnClicked.
            /// </summary>
            protected ButtonNode _arrowBtn;
            

        /// <summary>
        /// Returns the wrapped tree's root, which is a child of this view, not the view node
        /// itself.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }


        //first bfs result search<endTooltip>
        public Node EndTooltip
        {
            // Like every getter here, it returns a reference set once in the constructor. It is
            // non-null on any fully constructed instance.
            get { return _endTooltip; }
        }


        //first bfs result search<timerTxt>
        public BitmapTextNode TimerTxt
        {
            get { return _timerTxt; }
        }


        //first bfs result search<Modes>
        public Node Modes
        {
            get { return _modes; }
        }


        //first bfs result search<Panel>
        public Node Panel
        {
            get { return _panel; }
        }


        //first bfs result search<tooltipPlaceholder>
        public Node TooltipPlaceholder
        {
            get { return _tooltipPlaceholder; }
        }


        //first bfs result search<tooltip>
        public Node Tooltip
        {
            get { return _tooltip; }
        }


        //first bfs result search<flyDestination>
        public Node FlyDestination
        {
            get { return _flyDestination; }
        }


        //first bfs result search<featureBtn>
        public ButtonNode FeatureBtn
        {
            get { return _featureBtn; }
        }


        //first bfs result search<btnAnim>
        public Node BtnAnim
        {
            get { return _btnAnim; }
        }


        //first bfs result search<cardsTxt>
        public BitmapTextNode CardsTxt
        {
            get { return _cardsTxt; }
        }


        //first bfs result search<arrowBtn>
        public ButtonNode ArrowBtn
        {
            get { return _arrowBtn; }
        }
        

        /// <summary>
        /// One logger shared by all instances; construction, lifecycle calls, sent events and
        /// clicks are all traced through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("War_panelViewBase");

        /// <summary>
        /// The base Node is built from the root's Game and ContentManager, so this view lives in
        /// the same game context as the tree it wraps. Steps run in a fixed order: copy bounds,
        /// adopt the root, then resolve children and hook clicks. A missing child throws
        /// ViewVerificationException out of the constructor, and the caller never receives the
        /// instance.
        /// </summary>
        public War_panelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the bounds makes the wrapper occupy the same rectangle as its content.
            BoundingRect = root.BoundingRect;

            // The root is attached before any lookup. If a lookup later throws, the root has
            // already been added as this node's child.
            AddChild(root);

            // Must run last: it assigns every field and subscribes to the button clicks, and the
            // event methods below dereference those fields without null checks.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line; the base call must stay, since the base Node's own
        /// initialization runs there.
        /// </summary>
        protected override void OnInitialize()
        {
          Log.Trace("OnInitialize");
          base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: logs, then defers entirely to the base implementation.
        /// </summary>
        protected override void OnDeinitialize()
        {
          Log.Trace("OnDeinitialize");
          base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves the tree top-down. Each BfSearch runs from the node found one level up:
        /// endTooltip and Modes from the root, timerTxt from endTooltip, Panel and arrowBtn from
        /// Modes, and the rest from Panel. Every result is null-checked at once and a missing one
        /// throws ViewVerificationException naming the field, so later lookups never search from a
        /// null parent. Click handlers are attached only after all lookups pass. A failure
        /// therefore leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _endTooltip = _root.BfSearch<Node>("endTooltip");
            if (_endTooltip == null) throw new ViewVerificationException("Can not find field _endTooltip");
                _timerTxt = _endTooltip.BfSearch<BitmapTextNode>("timerTxt");
                if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
                _panel = _modes.BfSearch<Node>("Panel");
                if (_panel == null) throw new ViewVerificationException("Can not find field _panel");
                    _tooltipPlaceholder = _panel.BfSearch<Node>("tooltipPlaceholder");
                    if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");

                    _tooltip = _panel.BfSearch<Node>("tooltip");
                    if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
                    _flyDestination = _panel.BfSearch<Node>("flyDestination");
                    if (_flyDestination == null) throw new ViewVerificationException("Can not find field _flyDestination");

                    _featureBtn = _panel.BfSearch<ButtonNode>("featureBtn");
                    if (_featureBtn == null) throw new ViewVerificationException("Can not find field _featureBtn");

                    _btnAnim = _panel.BfSearch<Node>("btnAnim");
                    if (_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");

                    _cardsTxt = _panel.BfSearch<BitmapTextNode>("cardsTxt");
                    if (_cardsTxt == null) throw new ViewVerificationException("Can not find field _cardsTxt");


                _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
                if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");

            _featureBtn.Clicked += OnfeatureBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }
        
        /// <summary>
        /// Each plain method logs, then passes a lambda to ContextMarshaller.MarshalAsync with this
        /// view's Game. The lambda builds a new ParamEvent&lt;string&gt; and sends it to the node's
        /// state machine. The lambda reads the field when it runs, not when it is queued. The log
        /// line is written before delivery, so it records the request even if the send happens
        /// later.
        /// </summary>
        public void endTooltip_show_endTooltip()
        {
            Log.Info("Sending event endTooltip show_endTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_endTooltip")));
        }

        /// <summary>
        /// The _Sync variants take one flag. With true, the default, they log and send through
        /// ContextMarshaller.Marshal instead of MarshalAsync. With false, they call SendEvent
        /// directly on the caller's stack and write no log line. For example,
        /// endTooltip_show_endTooltip_Sync(false) delivers "show_endTooltip" before the call
        /// returns, and nothing is logged.
        /// </summary>
        public void endTooltip_show_endTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip show_endTooltip");
                ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_endTooltip")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_endTooltip"));
            }
        }

        /// <summary>
        /// The string "empty" is also sent by btnAnim_empty; each wrapper targets its own node's
        /// state machine, so the same name reaches different machines.
        /// </summary>
        public void endTooltip_empty()
        {
            Log.Info("Sending event endTooltip empty");
            ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void endTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip empty");
                ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Every Modes_* method sends to the state machine of the "Modes" node found under the
        /// root. The event string is the part of the method name after "Modes_".
        /// </summary>
        public void Modes_minimize()
        {
            Log.Info("Sending event Modes minimize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }

        public void Modes_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }

        public void Modes_maximize()
        {
            Log.Info("Sending event Modes maximize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }

        public void Modes_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }

        /// <summary>
        /// Same pattern as the other Modes methods; only the event string differs.
        /// </summary>
        public void Modes_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }

        public void Modes_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }

        public void Modes_maximize_bonus()
        {
            Log.Info("Sending event Modes maximize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }

        public void Modes_maximize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize_bonus");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }

        /// <summary>
        /// The event string names the transition as one token; no state is checked here, so whether
        /// it applies is left to the receiving state machine.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
        }

        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_to_minimize_bonus");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }

        public void Modes_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
        }

        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus_to_minimize");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }

        /// <summary>
        /// Sent to Modes, the node that contains both _panel and _arrowBtn.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The string "default" is passed verbatim; this method does nothing else.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// "dis" is also the event name used by arrowBtn_dis, but it is sent here to the Panel
        /// node's own state machine.
        /// </summary>
        public void Panel_dis()
        {
            Log.Info("Sending event Panel dis");
            ContextMarshaller.MarshalAsync(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void Panel_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Panel dis");
                ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Same pattern as Panel_dis, with the event string "normal".
        /// </summary>
        public void Panel_normal()
        {
            Log.Info("Sending event Panel normal");
            ContextMarshaller.MarshalAsync(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("normal")));
        }

        public void Panel_normal_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Panel normal");
                ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("normal")));
            }
            else
            {
                _panel.StateMachine.SendEvent(new ParamEvent<string>("normal"));
            }
        }

        /// <summary>
        /// The doubled prefix comes from joining the node name with an event string that already
        /// begins with "tooltip_". The string sent is exactly the part after the first "tooltip_".
        /// </summary>
        public void tooltip_tooltip_goodLuckHide()
        {
            Log.Info("Sending event tooltip tooltip_goodLuckHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
        }

        public void tooltip_tooltip_goodLuckHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_goodLuckHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
            }
        }

        public void tooltip_tooltip_spinToCollectShow()
        {
            Log.Info("Sending event tooltip tooltip_spinToCollectShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToCollectShow")));
        }

        public void tooltip_tooltip_spinToCollectShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_spinToCollectShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToCollectShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToCollectShow"));
            }
        }

        public void tooltip_tooltip_goodLuckShow()
        {
            Log.Info("Sending event tooltip tooltip_goodLuckShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
        }

        public void tooltip_tooltip_goodLuckShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_goodLuckShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
            }
        }

        public void tooltip_tooltip_riseBetHide()
        {
            Log.Info("Sending event tooltip tooltip_riseBetHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide")));
        }

        public void tooltip_tooltip_riseBetHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_riseBetHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide"));
            }
        }

        public void tooltip_tooltip_riseBetShow()
        {
            Log.Info("Sending event tooltip tooltip_riseBetShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow")));
        }

        public void tooltip_tooltip_riseBetShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_riseBetShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow"));
            }
        }

        public void tooltip_tooltip_betHigherShow()
        {
            Log.Info("Sending event tooltip tooltip_betHigherShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
        }

        public void tooltip_tooltip_betHigherShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_betHigherShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow"));
            }
        }

        public void tooltip_tooltip_takeTurnHide()
        {
            Log.Info("Sending event tooltip tooltip_takeTurnHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnHide")));
        }

        public void tooltip_tooltip_takeTurnHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_takeTurnHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnHide"));
            }
        }

        public void tooltip_tooltip_betHigherHide()
        {
            Log.Info("Sending event tooltip tooltip_betHigherHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
        }

        public void tooltip_tooltip_betHigherHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_betHigherHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide"));
            }
        }

        public void tooltip_tooltip_takeTurnShow()
        {
            Log.Info("Sending event tooltip tooltip_takeTurnShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnShow")));
        }

        public void tooltip_tooltip_takeTurnShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_takeTurnShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnShow"));
            }
        }

        public void tooltip_tooltip_spinToCollectHide()
        {
            Log.Info("Sending event tooltip tooltip_spinToCollectHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToCollectHide")));
        }

        public void tooltip_tooltip_spinToCollectHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_spinToCollectHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToCollectHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToCollectHide"));
            }
        }

        /// <summary>
        /// Uses "tooltip_empty", not the bare "empty" that endTooltip and btnAnim receive.
        /// </summary>
        public void tooltip_tooltip_empty()
        {
            Log.Info("Sending event tooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        public void tooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// The sound events go to the button's own state machine; they are independent of the
        /// Clicked subscription.
        /// </summary>
        public void featureBtn_sound_play()
        {
            Log.Info("Sending event featureBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void featureBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event featureBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void featureBtn_sound_stop()
        {
            Log.Info("Sending event featureBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void featureBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event featureBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Targets btnAnim, a node under Panel that is separate from featureBtn.
        /// </summary>
        public void btnAnim_anim()
        {
            Log.Info("Sending event btnAnim anim");
            ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void btnAnim_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnAnim anim");
                ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        public void btnAnim_empty()
        {
            Log.Info("Sending event btnAnim empty");
            ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void btnAnim_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnAnim empty");
                ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// "up2" and "up" are distinct event strings sent to the same arrowBtn state machine.
        /// </summary>
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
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

        /// <summary>
        /// The same "dis" string as Panel_dis, delivered to arrowBtn instead.
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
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

        /// <summary>
        /// Raised from OnfeatureBtnClicked, with no arguments; subscribers learn only that the
        /// click happened.
        /// </summary>
        public event Action featureBtnClicked;
        /// <summary>
        /// Raised from OnarrowBtnClicked in the same way.
        /// </summary>
        public event Action arrowBtnClicked;

        /// <summary>
        /// Subscribed to _featureBtn.Clicked. It logs, then invokes featureBtnClicked; with no
        /// subscribers the click is only logged. An override that skips the base call stops the
        /// public event from firing.
        /// </summary>
        protected virtual void OnfeatureBtnClicked()
        {
            Log.Info("featureBtnClicked");
            if (featureBtnClicked != null) {
                featureBtnClicked();
            }
        }
        
        /// <summary>
        /// Same forwarding as OnfeatureBtnClicked, for _arrowBtn.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            Log.Info("arrowBtnClicked");
            if (arrowBtnClicked != null) {
                arrowBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the two click handlers before the base disposal. The null checks let it run
        /// even if the fields were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
          Log.Trace("Dispose");
          if (_featureBtn != null) _featureBtn.Clicked -= OnfeatureBtnClicked;
          if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
          // Runs after the handlers are removed, so the base teardown cannot trigger forwarding
          // through this view.
          base.Dispose(disposing);
        }
                    }
}
