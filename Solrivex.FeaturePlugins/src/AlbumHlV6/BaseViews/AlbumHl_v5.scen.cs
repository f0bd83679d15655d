/*
 * Wraps a scene subtree as a view whose named child nodes are driven by string events sent to
 * their state machines. The constructor attaches the given root as a child, copies its bounds,
 * then finds Modes under the root and four further nodes under Modes, throwing
 * ViewVerificationException as soon as one is missing. Each event gets a pair of public methods.
 * One hands the send to ContextMarshaller.MarshalAsync. The _Sync one uses
 * ContextMarshaller.Marshal, or sends directly on the calling thread when its flag is false. The
 * lifecycle overrides only add trace logging around the base behaviour.
 */
using System.Diagnostics.CodeAnalysis;

using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;


using Solrivex.FeaturePlugins.AlbumHlV6;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;

using Newtonsoft.Json.Linq;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Every event method reads its protected field at the moment the send runs, so a subclass that
    /// reassigns one of these fields redirects all later events to the new node.
    /// </summary>
    public class AlbumHlFeaturesItemscard_0ViewBase : Node
    {
        /// <summary>
        /// Each property returns whatever its field holds at the moment of the call. After a
        /// successful construction, SceneRoot is the same node that was passed in and attached as a
        /// child, and the others are the nodes found by InitializeComponent.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node RareType { get { return _rareType; } }
        public Node BadgeNew { get { return _badgeNew; } }
        public Node CardNames { get { return _cardNames; } }
        public Node CardImg { get { return _cardImg; } }

        /// <summary>
        /// These start null and are set only in InitializeComponent. Because the constructor throws
        /// whenever a lookup returns null, a constructed instance has all six set unless a subclass
        /// later overwrites them.
        /// </summary>
        protected Node _root = null;
        protected Node _modes = null;
        protected Node _rareType = null;
        protected Node _badgeNew = null;
        protected Node _cardNames = null;
        protected Node _cardImg = null;

        /// <summary>
        /// A single static logger is shared by all instances under one fixed name, so log lines
        /// from different cards of this view cannot be told apart by their source.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_0ViewBase");

        /// <summary>
        /// The base constructor runs first with root.Game and root.ContentManager, so a null root
        /// fails before this body starts. The root's bounds are copied before it is attached, and
        /// lookups happen only after AddChild. If a lookup throws, the root is already a child of
        /// this partly built node when the exception leaves the constructor.
        /// </summary>
        public AlbumHlFeaturesItemscard_0ViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);

            this.InitializeComponent(root);
        }

        /// <summary>
        /// The trace line is written before delegating, so it appears ahead of anything the base
        /// initialization does or logs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// The trace line comes first, then the base deinitialization. No field is cleared here, so
        /// the node references still point into the subtree afterwards.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The lookups run in order. Modes is searched from the root, and the other four nodes are
        /// searched only inside Modes. A node with one of those names that sits elsewhere under the
        /// root is therefore not found, and construction fails. Each check throws at once, so later
        /// nodes are never searched: for example, if badgeNew is missing, _cardNames and _cardImg
        /// stay null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if ( _modes == null ) throw new ViewVerificationException("Can not find field _modes");
            _rareType = _modes.BfSearch<Node>("rareType");
            if ( _rareType == null ) throw new ViewVerificationException("Can not find field _rareType");
            _badgeNew = _modes.BfSearch<Node>("badgeNew");
            if ( _badgeNew == null ) throw new ViewVerificationException("Can not find field _badgeNew");
            _cardNames = _modes.BfSearch<Node>("cardNames");
            if ( _cardNames == null ) throw new ViewVerificationException("Can not find field _cardNames");
            _cardImg = _modes.BfSearch<Node>("cardImg");
            if ( _cardImg == null ) throw new ViewVerificationException("Can not find field _cardImg");
        }

        /// <summary>
        /// The lambda captures this, so _modes is read when the queued lambda executes, not when
        /// this method is called. The log line is written on the calling thread before the send is
        /// handed to MarshalAsync.
        /// </summary>
        public void Modes_dis()
        {
            Log.Info("Sending event Modes dis");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// With marshal true, which is the default, the send goes through ContextMarshaller.Marshal
        /// rather than MarshalAsync and is logged first. With marshal false, SendEvent runs on the
        /// caller's own thread with no marshalling at all.
        /// </summary>
        public void Modes_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes dis");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // This branch writes nothing to the log, so events sent with marshal false leave
                // no Info line behind.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// This sends to the same Modes state machine as Modes_dis. Nothing in this class records
        /// which of the two was sent last, so any query about the current mode must go to the node
        /// itself.
        /// </summary>
        public void Modes_active()
        {
            Log.Info("Sending event Modes active");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// The branches behave exactly like Modes_dis_Sync; only the event string "active" differs.
        /// </summary>
        public void Modes_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes active");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// The rareType events run from type_0 to type_4, and there is no method that takes the
        /// index as a parameter. A caller holding an index maps it to a method by hand: an index of
        /// 3 means calling this method, while 5 or more has no method here.
        /// </summary>
        public void rareType_type_3()
        {
            Log.Info("Sending event rareType type_3");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
        }

        /// <summary>
        /// The string given to ParamEvent is the only thing the state machine receives. Renaming
        /// this method or changing its log text alters nothing the node sees, and changing the
        /// literal alone breaks the match with the node's events.
        /// </summary>
        public void rareType_type_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_3");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
            }
        }

        /// <summary>
        /// All rareType methods target the one _rareType node found inside Modes. Sending type_2
        /// after type_3 is simply a second event to the same state machine; no earlier event is
        /// cancelled or tracked here.
        /// </summary>
        public void rareType_type_2()
        {
            Log.Info("Sending event rareType type_2");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
        }

        /// <summary>
        /// The pattern matches rareType_type_3_Sync. Passing false skips both the Marshal call and
        /// the log line.
        /// </summary>
        public void rareType_type_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_2");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
            }
        }

        /// <summary>
        /// type_1 follows the same path as its siblings: a log line on the caller's thread, then an
        /// asynchronous marshalled send.
        /// </summary>
        public void rareType_type_1()
        {
            Log.Info("Sending event rareType type_1");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
        }

        /// <summary>
        /// The marshal defaults to true, so a bare call such as rareType_type_1_Sync() goes through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void rareType_type_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_1");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
            }
        }

        /// <summary>
        /// The methods are not declared in index order, but declaration order has no effect. Each
        /// method is independent and sends one fixed string.
        /// </summary>
        public void rareType_type_4()
        {
            Log.Info("Sending event rareType type_4");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
        }

        /// <summary>
        /// With marshal false, this sends type_4 immediately on the calling thread.
        /// </summary>
        public void rareType_type_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_4");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
            }
        }

        /// <summary>
        /// type_0 is an ordinary event string here. Nothing in this class treats index zero as a
        /// reset or a default.
        /// </summary>
        public void rareType_type_0()
        {
            Log.Info("Sending event rareType type_0");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
        }

        /// <summary>
        /// This is the last of the five rareType pairs. The branches are the same as in the other
        /// _Sync methods.
        /// </summary>
        public void rareType_type_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_0");
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
            }
        }

        /// <summary>
        /// badgeNew accepts three events: show_static, show and hide. They all go to the one
        /// badgeNew node, and this class keeps no flag for whether the badge is currently shown.
        /// </summary>
        public void badgeNew_show_static()
        {
            Log.Info("Sending event badgeNew show_static");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
        }

        /// <summary>
        /// With marshal false, the show_static event is sent directly and is not logged.
        /// </summary>
        public void badgeNew_show_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event badgeNew show_static");
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
            }
            else
            {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
            }
        }

        /// <summary>
        /// show and show_static are distinct event strings sent to the same state machine. How they
        /// differ lies in the node's states, not in this class.
        /// </summary>
        public void badgeNew_show()
        {
            Log.Info("Sending event badgeNew show");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// The marshalled branch logs "show" before calling Marshal. The direct branch sends
        /// without logging.
        /// </summary>
        public void badgeNew_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event badgeNew show");
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Hiding after showing is just two events sent in sequence to _badgeNew. If both are
        /// queued asynchronously from different threads, this class does nothing to order them.
        /// </summary>
        public void badgeNew_hide()
        {
            Log.Info("Sending event badgeNew hide");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// This is the last badgeNew pair. It follows the same branches as the other _Sync methods.
        /// </summary>
        public void badgeNew_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event badgeNew hide");
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// cardNames and cardImg are separate nodes with separate state machines. Sending
        /// card_name_8 here does not touch cardImg, so a caller that wants the name and image to
        /// agree must also call cardImg_card_8. Nothing here keeps the two in step.
        /// </summary>
        public void cardNames_card_name_8()
        {
            Log.Info("Sending event cardNames card_name_8");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
        }

        /// <summary>
        /// With marshal false, card_name_8 is sent on the caller's thread without a log line.
        /// </summary>
        public void cardNames_card_name_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_8");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
            }
        }

        /// <summary>
        /// The cardNames events run from card_name_0 to card_name_11. The index sits only inside
        /// the literal string, so index 9 maps to this method, and 12 or more has no method at all.
        /// </summary>
        public void cardNames_card_name_9()
        {
            Log.Info("Sending event cardNames card_name_9");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")));
        }

        public void cardNames_card_name_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_9");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
            }
        }

        /// <summary>
        /// Like every cardNames method, this targets _cardNames, which was found under Modes during
        /// construction.
        /// </summary>
        public void cardNames_card_name_6()
        {
            Log.Info("Sending event cardNames card_name_6");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")));
        }

        public void cardNames_card_name_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_6");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
            }
        }

        public void cardNames_card_name_7()
        {
            Log.Info("Sending event cardNames card_name_7");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")));
        }

        public void cardNames_card_name_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_7");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
            }
        }

        /// <summary>
        /// The methods are declared in an interleaved order, but each one stands alone and none
        /// depends on another having been called first.
        /// </summary>
        public void cardNames_card_name_4()
        {
            Log.Info("Sending event cardNames card_name_4");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")));
        }

        public void cardNames_card_name_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_4");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
            }
        }

        public void cardNames_card_name_5()
        {
            Log.Info("Sending event cardNames card_name_5");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")));
        }

        public void cardNames_card_name_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_5");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
            }
        }

        /// <summary>
        /// Each call sends exactly one event; selecting card_name_2 does not clear any earlier
        /// card_name event on this node.
        /// </summary>
        public void cardNames_card_name_2()
        {
            Log.Info("Sending event cardNames card_name_2");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")));
        }

        public void cardNames_card_name_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_2");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
            }
        }

        public void cardNames_card_name_3()
        {
            Log.Info("Sending event cardNames card_name_3");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")));
        }

        public void cardNames_card_name_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_3");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
            }
        }

        /// <summary>
        /// The strings are matched whole. card_name_1 and card_name_10 are different literals, and
        /// neither is built from the other.
        /// </summary>
        public void cardNames_card_name_1()
        {
            Log.Info("Sending event cardNames card_name_1");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")));
        }

        public void cardNames_card_name_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_1");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
            }
        }

        /// <summary>
        /// This is the two-digit end of the range. card_name_10 and card_name_11 exist, and
        /// card_name_12 does not.
        /// </summary>
        public void cardNames_card_name_10()
        {
            Log.Info("Sending event cardNames card_name_10");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")));
        }

        public void cardNames_card_name_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_10");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
            }
        }

        public void cardNames_card_name_11()
        {
            Log.Info("Sending event cardNames card_name_11");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")));
        }

        public void cardNames_card_name_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_11");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
            }
        }

        /// <summary>
        /// card_name_0 is an ordinary event like the others. Nothing here treats it as empty or as
        /// a default name.
        /// </summary>
        public void cardNames_card_name_0()
        {
            Log.Info("Sending event cardNames card_name_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
        }

        /// <summary>
        /// This is the last cardNames pair. With marshal true, it logs and uses Marshal; with
        /// false, it sends directly.
        /// </summary>
        public void cardNames_card_name_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_0");
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
            }
        }

        /// <summary>
        /// The cardImg events also run from card_0 to card_11, the same index range as cardNames,
        /// but their strings drop the "name" part. For index 5, the image node receives "card_5"
        /// while the name node receives "card_name_5".
        /// </summary>
        public void cardImg_card_5()
        {
            Log.Info("Sending event cardImg card_5");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
        }

        /// <summary>
        /// With marshal false, the card_5 event reaches _cardImg immediately, with no marshalling
        /// and no log line.
        /// </summary>
        public void cardImg_card_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_5");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
            }
        }

        public void cardImg_card_4()
        {
            Log.Info("Sending event cardImg card_4");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")));
        }

        public void cardImg_card_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_4");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
            }
        }

        /// <summary>
        /// Like the other cardImg methods, this sends a fixed literal to _cardImg only and leaves
        /// the cardNames state untouched.
        /// </summary>
        public void cardImg_card_7()
        {
            Log.Info("Sending event cardImg card_7");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")));
        }

        public void cardImg_card_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_7");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
            }
        }

        public void cardImg_card_6()
        {
            Log.Info("Sending event cardImg card_6");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")));
        }

        public void cardImg_card_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_6");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
            }
        }

        /// <summary>
        /// A caller that sets card 1 in both places makes two calls, this one and
        /// cardNames_card_name_1. The two sends are separate, so neither waits for the other.
        /// </summary>
        public void cardImg_card_1()
        {
            Log.Info("Sending event cardImg card_1");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")));
        }

        public void cardImg_card_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_1");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
            }
        }

        public void cardImg_card_3()
        {
            Log.Info("Sending event cardImg card_3");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")));
        }

        public void cardImg_card_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_3");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
            }
        }

        /// <summary>
        /// Each cardImg method reads _cardImg when its lambda runs, so any subclass reassignment
        /// made before then is honoured.
        /// </summary>
        public void cardImg_card_2()
        {
            Log.Info("Sending event cardImg card_2");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")));
        }

        public void cardImg_card_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_2");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
            }
        }

        /// <summary>
        /// card_9 has no link to card_name_9 beyond the shared index in the string; pairing them is
        /// the caller's choice.
        /// </summary>
        public void cardImg_card_9()
        {
            Log.Info("Sending event cardImg card_9");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")));
        }

        public void cardImg_card_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_9");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
            }
        }

        public void cardImg_card_8()
        {
            Log.Info("Sending event cardImg card_8");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")));
        }

        public void cardImg_card_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_8");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
            }
        }

        /// <summary>
        /// Together with card_10, this covers the two-digit indices for cardImg; card_12 and above
        /// have no method.
        /// </summary>
        public void cardImg_card_11()
        {
            Log.Info("Sending event cardImg card_11");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")));
        }

        public void cardImg_card_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_11");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
            }
        }

        public void cardImg_card_10()
        {
            Log.Info("Sending event cardImg card_10");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")));
        }

        public void cardImg_card_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_10");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
            }
        }

        /// <summary>
        /// card_0 is sent like any other index, with no special handling for zero.
        /// </summary>
        public void cardImg_card_0()
        {
            Log.Info("Sending event cardImg card_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
        }

        /// <summary>
        /// This is the final pair in the class. It ends the same way as every other _Sync method:
        /// with marshal true it logs and uses Marshal, and with false it sends directly without
        /// logging.
        /// </summary>
        public void cardImg_card_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_0");
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
            }
        }
    }
}
