/*
 * Wraps a ready-made scene node tree in a view that finds five named sub-nodes and sends fixed,
 * string-named events to their state machines. The constructor adopts the given root as its only
 * child and copies its bounds. It then looks up Modes from the root, and rareType, badgeNew,
 * cardNames and cardImg from Modes, throwing ViewVerificationException at the first lookup that
 * returns null. Each public send method builds a new ParamEvent<string> and passes it to one
 * node's StateMachine.SendEvent. Plain methods route that call through
 * ContextMarshaller.MarshalAsync with Game. Each _Sync twin uses ContextMarshaller.Marshal, or
 * calls SendEvent directly when told not to marshal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// The view is itself a Node built from the wrapped root's Game and ContentManager, so it can
    /// be placed in a scene like any node. It offers 34 hard-coded event names, each through a pair
    /// of methods: a plain one and a _Sync one.
    /// </summary>
    public class AlbumHlFeaturesItemscard_4ViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance. Trace entries mark construction and
        /// lifecycle calls, and Info entries mark each send that goes through ContextMarshaller.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_4ViewBase", null);
        /// <summary>
        /// Assigned first in InitializeComponent. It is the same node the constructor received and
        /// added as this view's child, so SceneRoot and the child are one object.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by the name "Modes" starting from _root. It is both an event target (dis, active)
        /// and the starting node for the four lookups that follow.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// This field and the three below are looked up from _modes, not from _root, so the layout
        /// must put rareType, badgeNew, cardNames and cardImg where a search from Modes reaches
        /// them.
        /// </summary>
        protected Node _rareType;
        protected Node _badgeNew;
        protected Node _cardNames;
        protected Node _cardImg;
        /// <summary>
        /// These getters return the fields set during construction. Because every failed lookup
        /// throws, a finished instance exposes no null node through them unless a subclass
        /// reassigns the protected fields.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public Node RareType => _rareType;
        public Node BadgeNew => _badgeNew;
        public Node CardNames => _cardNames;
        public Node CardImg => _cardImg;
        /// <summary>
        /// root supplies the Game and ContentManager for the base Node, and those are read before
        /// the body runs. A null root therefore fails on that access, before any Trace line is
        /// written.
        /// </summary>
        public AlbumHlFeaturesItemscard_4ViewBase(Node root)
            : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // The bounds are copied from root, so this wrapper occupies the same rectangle as the
            // layout it holds.
            BoundingRect = root.BoundingRect;
            // root becomes a child before the lookups run. If a lookup throws, the exception
            // leaves the constructor and the caller gets no instance.
            AddChild(root);
            // Runs after AddChild and is the constructor's last step. Every property and send
            // method reads a field that this call assigns.
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds a Trace line and then defers to the base Node. An override in a subclass that skips
        /// base.OnInitialize would also skip the base Node's own initialization.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Mirrors OnInitialize: a Trace entry, then the base Node's teardown.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// Each lookup is checked right away, so the first absent node stops the run and any later
        /// fields stay null. For example, a layout without cardImg has the first four fields
        /// assigned and then throws with the text "Can not find field _cardImg". A layout without
        /// Modes fails at once, because the other four searches all start from it.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _rareType = _modes.BfSearch<Node>("rareType");
            if (_rareType == null)
                throw new ViewVerificationException("Can not find field _rareType");
            _badgeNew = _modes.BfSearch<Node>("badgeNew");
            if (_badgeNew == null)
                throw new ViewVerificationException("Can not find field _badgeNew");
            _cardNames = _modes.BfSearch<Node>("cardNames");
            if (_cardNames == null)
                throw new ViewVerificationException("Can not find field _cardNames");
            _cardImg = _modes.BfSearch<Node>("cardImg");
            if (_cardImg == null)
                throw new ViewVerificationException("Can not find field _cardImg");
        }
        /// <summary>
        /// Logs on the calling thread, then hands a lambda to ContextMarshaller.MarshalAsync
        /// together with Game. The lambda reads _modes only when it runs and builds its "dis" event
        /// at that point. This method does not look at any result from the hand-off.
        /// </summary>
        public void Modes_dis() {
            Log.Info("Sending event Modes dis");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// marshal defaults to true, and then the lambda goes to ContextMarshaller.Marshal instead
        /// of MarshalAsync. With false, SendEvent is called here on the caller's thread and no Info
        /// line is written.
        /// </summary>
        public void Modes_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes dis");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// "active" is the second of the two Modes events. The string is passed unchanged as the
        /// event's parameter, so it has to agree with the names the Modes state machine uses.
        /// </summary>
        public void Modes_active() {
            Log.Info("Sending event Modes active");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        /// <summary>
        /// Uses the same three-way choice as Modes_dis_Sync (plain, marshalled or direct), with the
        /// event name "active".
        /// </summary>
        public void Modes_active_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes active");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// rareType has five events, type_0 through type_4, declared here in the order 3, 2, 1, 4,
        /// 0. There is no index parameter, so choosing by a number means calling the method with
        /// that number. For example, 4 maps to rareType_type_4, which sends "type_4".
        /// </summary>
        public void rareType_type_3() {
            Log.Info("Sending event rareType type_3");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
        }
        /// <summary>
        /// The marshal flag decides whether "type_3" reaches _rareType through
        /// ContextMarshaller.Marshal or through a direct SendEvent call.
        /// </summary>
        public void rareType_type_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event rareType type_3");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
            } else {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
            }
        }
        /// <summary>
        /// Sends "type_2" to _rareType through MarshalAsync. Like every plain send method, it logs
        /// before the hand-off.
        /// </summary>
        public void rareType_type_2() {
            Log.Info("Sending event rareType type_2");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
        }
        /// <summary>
        /// With marshal false, "type_2" is sent immediately and nothing is logged. With true, the
        /// send runs through Marshal.
        /// </summary>
        public void rareType_type_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event rareType type_2");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
            } else {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
            }
        }
        /// <summary>
        /// Sends "type_1" through MarshalAsync. A later call to another rareType method sends
        /// another event to the same state machine, and what that event changes is decided there,
        /// not here.
        /// </summary>
        public void rareType_type_1() {
            Log.Info("Sending event rareType type_1");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
        }
        /// <summary>
        /// Sync twin for "type_1", with the same marshal switch as the other _Sync methods.
        /// </summary>
        public void rareType_type_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event rareType type_1");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
            } else {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
            }
        }
        /// <summary>
        /// Sends "type_4", the highest rareType number, through MarshalAsync.
        /// </summary>
        public void rareType_type_4() {
            Log.Info("Sending event rareType type_4");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
        }
        /// <summary>
        /// Marshalled or direct send of "type_4", chosen by the marshal flag.
        /// </summary>
        public void rareType_type_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event rareType type_4");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
            } else {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
            }
        }
        /// <summary>
        /// Sends "type_0", the lowest rareType number. It is declared last among the five.
        /// </summary>
        public void rareType_type_0() {
            Log.Info("Sending event rareType type_0");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
        }
        /// <summary>
        /// Sync twin for "type_0". Passing false skips both ContextMarshaller and the Info log
        /// line.
        /// </summary>
        public void rareType_type_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event rareType type_0");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
            } else {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
            }
        }
        /// <summary>
        /// badgeNew has three events: show_static, show and hide. This one sends "show_static"
        /// through MarshalAsync.
        /// </summary>
        public void badgeNew_show_static() {
            Log.Info("Sending event badgeNew show_static");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
        }
        /// <summary>
        /// The marshal flag chooses between Marshal and a direct SendEvent for "show_static".
        /// </summary>
        public void badgeNew_show_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event badgeNew show_static");
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
            } else {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
            }
        }
        /// <summary>
        /// Sends "show" to _badgeNew. The name differs from "show_static" only by its suffix, and
        /// the two are separate strings with separate methods.
        /// </summary>
        public void badgeNew_show() {
            Log.Info("Sending event badgeNew show");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// Sync twin for "show". With marshal true, the Info line is written before the Marshal
        /// call.
        /// </summary>
        public void badgeNew_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event badgeNew show");
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Sends "hide" to _badgeNew through MarshalAsync.
        /// </summary>
        public void badgeNew_hide() {
            Log.Info("Sending event badgeNew hide");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync twin for "hide", with the same marshalled or direct choice as the other _Sync
        /// methods.
        /// </summary>
        public void badgeNew_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event badgeNew hide");
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// cardNames has twelve events, card_name_0 through card_name_11, declared out of numeric
        /// order. The number in each method name matches the number in its event string; for
        /// example, cardNames_card_name_8 sends "card_name_8".
        /// </summary>
        public void cardNames_card_name_8() {
            Log.Info("Sending event cardNames card_name_8");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
        }
        /// <summary>
        /// The marshal flag chooses whether "card_name_8" goes through Marshal or is sent directly.
        /// </summary>
        public void cardNames_card_name_8_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_8");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
            }
        }
        public void cardNames_card_name_9() {
            Log.Info("Sending event cardNames card_name_9");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")));
        }
        /// <summary>
        /// Sync twin for "card_name_9". With false, the event is sent and no Info line is written.
        /// </summary>
        public void cardNames_card_name_9_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_9");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
            }
        }
        public void cardNames_card_name_6() {
            Log.Info("Sending event cardNames card_name_6");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")));
        }
        public void cardNames_card_name_6_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_6");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
            }
        }
        public void cardNames_card_name_7() {
            Log.Info("Sending event cardNames card_name_7");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")));
        }
        public void cardNames_card_name_7_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_7");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
            }
        }
        /// <summary>
        /// Sends "card_name_4" through MarshalAsync. Every cardNames method targets the single
        /// _cardNames node found from Modes.
        /// </summary>
        public void cardNames_card_name_4() {
            Log.Info("Sending event cardNames card_name_4");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")));
        }
        public void cardNames_card_name_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_4");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
            }
        }
        public void cardNames_card_name_5() {
            Log.Info("Sending event cardNames card_name_5");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")));
        }
        public void cardNames_card_name_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_5");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
            }
        }
        public void cardNames_card_name_2() {
            Log.Info("Sending event cardNames card_name_2");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")));
        }
        /// <summary>
        /// Sync twin for "card_name_2", with the same marshalled or direct choice.
        /// </summary>
        public void cardNames_card_name_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_2");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
            }
        }
        public void cardNames_card_name_3() {
            Log.Info("Sending event cardNames card_name_3");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")));
        }
        public void cardNames_card_name_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_3");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
            }
        }
        /// <summary>
        /// Sends "card_name_1" through MarshalAsync, after logging on the calling thread.
        /// </summary>
        public void cardNames_card_name_1() {
            Log.Info("Sending event cardNames card_name_1");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")));
        }
        public void cardNames_card_name_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_1");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
            }
        }
        /// <summary>
        /// Sends "card_name_10". It is declared after card_name_1 and before card_name_11, so the
        /// file order is not the numeric order.
        /// </summary>
        public void cardNames_card_name_10() {
            Log.Info("Sending event cardNames card_name_10");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")));
        }
        public void cardNames_card_name_10_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_10");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
            }
        }
        /// <summary>
        /// Sends "card_name_11", the highest cardNames number, through MarshalAsync.
        /// </summary>
        public void cardNames_card_name_11() {
            Log.Info("Sending event cardNames card_name_11");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")));
        }
        public void cardNames_card_name_11_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_11");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
            }
        }
        /// <summary>
        /// Sends "card_name_0", the lowest cardNames number. It is declared last among the twelve.
        /// </summary>
        public void cardNames_card_name_0() {
            Log.Info("Sending event cardNames card_name_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
        }
        /// <summary>
        /// Sync twin for "card_name_0". It marshals by default, and passing false sends directly.
        /// </summary>
        public void cardNames_card_name_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardNames card_name_0");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
            } else {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
            }
        }
        /// <summary>
        /// cardImg has its own twelve events, card_0 through card_11, sent only to _cardImg.
        /// Sending card_5 here sends nothing to cardNames, so keeping an image and a name in step
        /// takes one call for each node, for example cardImg_card_5 and cardNames_card_name_5.
        /// </summary>
        public void cardImg_card_5() {
            Log.Info("Sending event cardImg card_5");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
        }
        /// <summary>
        /// The marshal flag chooses between Marshal and a direct SendEvent for "card_5".
        /// </summary>
        public void cardImg_card_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_5");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
            }
        }
        public void cardImg_card_4() {
            Log.Info("Sending event cardImg card_4");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")));
        }
        public void cardImg_card_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_4");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
            }
        }
        /// <summary>
        /// Sends "card_7" through MarshalAsync. The lambda reads _cardImg when it runs.
        /// </summary>
        public void cardImg_card_7() {
            Log.Info("Sending event cardImg card_7");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")));
        }
        public void cardImg_card_7_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_7");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
            }
        }
        public void cardImg_card_6() {
            Log.Info("Sending event cardImg card_6");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")));
        }
        public void cardImg_card_6_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_6");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
            }
        }
        /// <summary>
        /// Sends "card_1" to _cardImg through MarshalAsync.
        /// </summary>
        public void cardImg_card_1() {
            Log.Info("Sending event cardImg card_1");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")));
        }
        public void cardImg_card_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_1");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
            }
        }
        public void cardImg_card_3() {
            Log.Info("Sending event cardImg card_3");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")));
        }
        public void cardImg_card_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_3");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
            }
        }
        /// <summary>
        /// Sends "card_2". Its numeric neighbours card_1 and card_3 are declared just before it.
        /// </summary>
        public void cardImg_card_2() {
            Log.Info("Sending event cardImg card_2");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")));
        }
        public void cardImg_card_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_2");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
            }
        }
        /// <summary>
        /// Sends "card_9" through MarshalAsync, and "card_8" follows below.
        /// </summary>
        public void cardImg_card_9() {
            Log.Info("Sending event cardImg card_9");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")));
        }
        public void cardImg_card_9_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_9");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
            }
        }
        public void cardImg_card_8() {
            Log.Info("Sending event cardImg card_8");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")));
        }
        public void cardImg_card_8_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_8");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
            }
        }
        /// <summary>
        /// Sends "card_11", the highest cardImg number. It is declared before card_10.
        /// </summary>
        public void cardImg_card_11() {
            Log.Info("Sending event cardImg card_11");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")));
        }
        public void cardImg_card_11_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_11");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
            }
        }
        /// <summary>
        /// Sends "card_10" through MarshalAsync.
        /// </summary>
        public void cardImg_card_10() {
            Log.Info("Sending event cardImg card_10");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")));
        }
        public void cardImg_card_10_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_10");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
            }
        }
        /// <summary>
        /// Sends "card_0", the lowest cardImg number. It is declared last among the twelve.
        /// </summary>
        public void cardImg_card_0() {
            Log.Info("Sending event cardImg card_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
        }
        /// <summary>
        /// Sync twin for "card_0" and the last method in the class. It follows the same pattern as
        /// every other _Sync method: marshal through Marshal by default, or send directly with no
        /// log line when false.
        /// </summary>
        public void cardImg_card_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardImg card_0");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
            } else {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
            }
        }
    }
}
