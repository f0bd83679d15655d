/*
 * Wraps a prebuilt scene-node tree as a card view. The constructor attaches the given root node,
 * then looks up five named nodes under it and keeps them in fields, throwing
 * ViewVerificationException if any is missing. Every public method other than the property getters
 * sends one fixed string, wrapped in a new ParamEvent<string>, to the StateMachine of one of those
 * nodes. Each event has a pair of methods. The plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync method, by default, logs and hands it to
 * ContextMarshaller.Marshal; with marshal set to false, it calls SendEvent directly without
 * logging.
 */
using Pulse;
using MetroLog;
using Pulse.Events;

using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Derives from Pulse.Scene.Node, so the view is itself a node, and the wrapped root is the one
    /// child added to it here. The view holds no state beyond the logger and the six node fields,
    /// so every send method depends only on those fields having been filled by the constructor.
    /// Subclasses can reach the nodes directly through the protected fields.
    /// </summary>
    public class AlbumHlFeaturesItemscard_5ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger is shared by all instances and obtained once from the default log manager.
        /// The lifecycle hooks write at Trace level. Every send routed through ContextMarshaller
        /// first writes an Info line with the node and event names, before the lambda is handed
        /// over.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AlbumHlFeaturesItemscard_5ViewBase>();

        /// <summary>
        /// Holds the tree passed to the constructor. It is assigned first in InitializeComponent
        /// and is the starting point of the lookup for Modes.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found by BfSearch on _root under the name "Modes". It is also the search root for the
        /// four fields below, so those nodes must sit inside the Modes subtree, not merely anywhere
        /// under _root.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Target of the five events type_0 to type_4.
        /// </summary>
        protected Pulse.Scene.Node _rareType;
        /// <summary>
        /// Target of the show_static, show and hide events.
        /// </summary>
        protected Pulse.Scene.Node _badgeNew;
        /// <summary>
        /// Target of the twelve events card_name_0 to card_name_11.
        /// </summary>
        protected Pulse.Scene.Node _cardNames;
        /// <summary>
        /// Target of the twelve events card_0 to card_11.
        /// </summary>
        protected Pulse.Scene.Node _cardImg;

        /// <summary>
        /// Read-only accessors over the fields. Once the constructor has returned, each one is
        /// non-null, because InitializeComponent throws on any missing node; the only exception is
        /// if a subclass later assigns the protected field.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.Node RareType { get { return _rareType; } }
        public Pulse.Scene.Node BadgeNew { get { return _badgeNew; } }
        public Pulse.Scene.Node CardNames { get { return _cardNames; } }
        public Pulse.Scene.Node CardImg { get { return _cardImg; } }

        /// <summary>
        /// The root must be non-null. Its Game and ContentManager are read for the base constructor
        /// before any other step, so a null root throws NullReferenceException. The view then
        /// copies the root's BoundingRect so both cover the same area, attaches the root as a
        /// child, and only then resolves the named nodes. A ViewVerificationException from that
        /// last step leaves the constructor, so no instance is returned to the caller.
        /// </summary>
        public AlbumHlFeaturesItemscard_5ViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a Trace line around the base behaviour. The base.OnInitialize call keeps the
        /// node's own initialization, so a subclass override should call base as well.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: logs at Trace level, then defers to base.OnDeinitialize for the
        /// node's own teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Stores the root, finds Modes beneath it, then finds rareType, badgeNew, cardNames and
        /// cardImg beneath Modes, in that order. Each result is checked at once, and a null result
        /// throws ViewVerificationException naming the field, so the first missing node stops the
        /// remaining lookups. For example, if badgeNew is absent, _root, _modes and _rareType are
        /// already set, while _cardNames and _cardImg stay null when the exception leaves.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            
            _rareType = _modes.BfSearch<Pulse.Scene.Node>("rareType");
            if(_rareType == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rareType");
            
            _badgeNew = _modes.BfSearch<Pulse.Scene.Node>("badgeNew");
            if(_badgeNew == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _badgeNew");
            
            _cardNames = _modes.BfSearch<Pulse.Scene.Node>("cardNames");
            if(_cardNames == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardNames");
            
            _cardImg = _modes.BfSearch<Pulse.Scene.Node>("cardImg");
            if(_cardImg == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardImg");
            
        }

        /// <summary>
        /// Logs, then passes a lambda to ContextMarshaller.MarshalAsync with Game. The lambda reads
        /// _modes when it runs, not when this method is called, and builds a new
        /// ParamEvent&lt;string&gt;("dis") for the Modes state machine on each call.
        /// </summary>
        public void Modes_dis()
        {
            Log.Info("Sending event Modes dis");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// With marshal left at true, logs and hands the same send to ContextMarshaller.Marshal.
        /// With marshal set to false, calls SendEvent on the caller's thread and writes no Info
        /// line, so that route leaves no trace in the log.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Same pattern as the dis pair, sending "active" to the Modes state machine. This class
        /// keeps no record of which of the two was sent last; any ordering between them is left to
        /// that state machine.
        /// </summary>
        public void Modes_active()
        {
            Log.Info("Sending event Modes active");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// For example, Modes_active_Sync() logs "Sending event Modes active" and calls
        /// ContextMarshaller.Marshal. Modes_active_Sync(false) sends the identical event with no
        /// log line and no marshaller call.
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
        /// rareType has five events, type_0 through type_4, each with a plain and a _Sync method.
        /// They are declared out of numeric order, starting with type_3, so look a method up by
        /// name rather than by position.
        /// </summary>
        public void rareType_type_3()
        {
            Log.Info("Sending event rareType type_3");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
        }

        /// <summary>
        /// The marshal flag only chooses the delivery route. The event string is written as a
        /// separate literal in each branch and again in the log text, so renaming an event means
        /// changing all three places in every method of its pair.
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
        /// Sends "type_2" to the rareType state machine through MarshalAsync. No argument is taken,
        /// so the choice of type is fixed by which method is called.
        /// </summary>
        public void rareType_type_2()
        {
            Log.Info("Sending event rareType type_2");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
        }

        /// <summary>
        /// For example, rareType_type_2_Sync(false) sends ParamEvent&lt;string&gt;("type_2")
        /// straight to _rareType.StateMachine, whereas rareType_type_2_Sync() logs "Sending event
        /// rareType type_2" and hands the send to ContextMarshaller.Marshal.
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
        /// Sends "type_1"; as in every plain method here, nothing is returned, so the caller gets
        /// no result back from the send.
        /// </summary>
        public void rareType_type_1()
        {
            Log.Info("Sending event rareType type_1");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
        }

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
        /// Sends "type_4", the highest rareType suffix declared.
        /// </summary>
        public void rareType_type_4()
        {
            Log.Info("Sending event rareType type_4");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
        }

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
        /// type_0 is the last rareType pair declared and the lowest suffix in that group.
        /// </summary>
        public void rareType_type_0()
        {
            Log.Info("Sending event rareType type_0");
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
        }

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
        /// badgeNew takes show_static, show and hide. Repeated or conflicting calls are all
        /// forwarded unchanged, and what they do is decided by the state machine on that node.
        /// </summary>
        public void badgeNew_show_static()
        {
            Log.Info("Sending event badgeNew show_static");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
        }

        /// <summary>
        /// Like every _Sync method, the two branches send the same event, so switching marshal
        /// changes only the route and the logging, not what badgeNew receives.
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
        /// Sends "show", which is a separate event from "show_static" even though one name contains
        /// the other.
        /// </summary>
        public void badgeNew_show()
        {
            Log.Info("Sending event badgeNew show");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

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
        /// Sends "hide". This is the last of the three badgeNew events.
        /// </summary>
        public void badgeNew_hide()
        {
            Log.Info("Sending event badgeNew hide");
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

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
        /// cardNames has twelve events, card_name_0 through card_name_11, declared starting from
        /// card_name_8. Each one builds its event from a literal rather than from an index
        /// parameter, so showing a name chosen at run time means calling the matching method.
        /// </summary>
        public void cardNames_card_name_8()
        {
            Log.Info("Sending event cardNames card_name_8");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
        }

        /// <summary>
        /// For example, calling cardNames_card_name_8_Sync() with the default flag logs the Info
        /// line and uses Marshal, while passing false sends "card_name_8" directly.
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
        /// Sends "card_name_4" through MarshalAsync. The lambda reads _cardNames only when it runs.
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
        /// card_name_10 and card_name_11 use two-digit suffixes. Each is its own literal and is not
        /// parsed, so "card_name_10" has no relation to "card_name_1" in this code.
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
        /// card_name_0 is the last cardNames pair declared.
        /// </summary>
        public void cardNames_card_name_0()
        {
            Log.Info("Sending event cardNames card_name_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
        }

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
        /// cardImg takes card_0 through card_11, twelve events, declared here starting from card_5.
        /// Their numbers line up with the cardNames suffixes, but the two nodes are driven
        /// independently, so changing both name and image takes one call to each.
        /// </summary>
        public void cardImg_card_5()
        {
            Log.Info("Sending event cardImg card_5");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
        }

        /// <summary>
        /// For example, cardImg_card_5_Sync() logs "Sending event cardImg card_5" and calls
        /// ContextMarshaller.Marshal, whereas cardImg_card_5_Sync(false) sends "card_5" with no log
        /// line.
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
        /// Sends "card_1" to the cardImg state machine; as with all plain methods, it goes through
        /// MarshalAsync with Game.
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
        /// Sends "card_11", the highest cardImg suffix. Like the other two-digit names, it is
        /// matched only as a whole literal.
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

        /// <summary>
        /// Sends "card_10". With marshal false, this SendEvent runs before the method returns, on
        /// the caller's thread.
        /// </summary>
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
        /// card_0 is the last cardImg pair and the last pair of send methods in the class.
        /// </summary>
        public void cardImg_card_0()
        {
            Log.Info("Sending event cardImg card_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
        }

        /// <summary>
        /// The final _Sync method. Like the others, it reads _cardImg directly in the unmarshalled
        /// branch, so the constructor must have finished for the field to be set.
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
