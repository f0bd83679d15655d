/*
 * Wraps an existing scene node so that callers can switch five of its parts between visual states
 * by sending fixed string events to their state machines. The constructor builds the base node
 * from the root's game context, copies the root's bounds and attaches the root. It then finds and
 * caches the Modes part under the root and the other four parts under Modes, and throws if any
 * part is absent. After that, each public method names one part and one event. The plain form logs
 * and queues the send through ContextMarshaller.MarshalAsync. The _Sync form either logs and uses
 * ContextMarshaller.Marshal or, with its flag set to false, sends the event directly. The view
 * keeps no record of which events it has sent.
 */
using MetroLog;
using Pulse;
using Solrivex.Common.View;
using Autofac;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// This view wraps one scene root and drives the state machines of five named parts: Modes,
    /// rareType, badgeNew, cardNames and cardImg. Each public method sends one fixed string event
    /// to one part.
    /// </summary>
    public class AlbumHlFeaturesItemscard_10ViewBase : Pulse.Scene.Node
    {

     
        /// <summary>
        /// The logger is static, so every instance of this view writes under one category name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_10ViewBase");
        /// <summary>
        /// InitializeComponent stores the root reference here, not the constructor. After AddChild
        /// the root is also a child of this view, so the same node is reachable through this field
        /// and through the view's children.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Modes is the only part searched from the root. Its node is then the starting point for
        /// the other four searches, so rareType, badgeNew, cardNames and cardImg must sit beneath
        /// the Modes node for construction to succeed.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// The methods below send type_0 to type_4, five events in all, to rareType's state
        /// machine, and no method sends any other name to it.
        /// </summary>
        protected Pulse.Scene.Node _rareType;

        /// <summary>
        /// The part fields are protected and not readonly, so a subclass can replace a cached node.
        /// Every send lambda reads its field when it runs, so a replacement made before a queued
        /// send executes changes which node receives that event.
        /// </summary>
        protected Pulse.Scene.Node _badgeNew;

        /// <summary>
        /// cardNames and cardImg are looked up separately, so a scene that has one of them but not
        /// the other still fails construction at the missing one.
        /// </summary>
        protected Pulse.Scene.Node _cardNames;

        protected Pulse.Scene.Node _cardImg;

        /// <summary>
        /// This exposes the same node that was passed to the constructor. The properties below
        /// return the cached children found during construction, and none of them is null after a
        /// successful construction.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;

        /// <summary>
        /// Reading any of these part properties never triggers a search; they only return what
        /// InitializeComponent cached.
        /// </summary>
        public Pulse.Scene.Node Modes => _modes;

        public Pulse.Scene.Node RareType => _rareType;

        public Pulse.Scene.Node BadgeNew => _badgeNew;

        public Pulse.Scene.Node CardNames => _cardNames;

        /// <summary>
        /// None of the part properties has a setter, so code outside the class can read a part, but
        /// only a subclass can change it, through the protected field.
        /// </summary>
        public Pulse.Scene.Node CardImg => _cardImg;

        /// <summary>
        /// The base node is built from the root's Game and ContentManager, so the view shares the
        /// same game context that ContextMarshaller later targets. The root must not be null,
        /// because root.Game is read before anything else runs.
        /// </summary>
        public AlbumHlFeaturesItemscard_10ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // Because base(...) runs before this body, a null root fails at root.Game before any
            // trace is written, so that failure leaves no Constructor line in the log.
            Log.Trace("Constructor");
          
            // The root's bounds are copied before the root is attached, so the view reports the
            // same area as the scene it wraps. The copy is taken once and is not kept in step if
            // the root's bounds change later.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run. When a part is missing, the root has
            // already been added as a child by the time the exception is thrown.
            AddChild(root);
            // Until this call returns, every part field is still null. For a scene that has Modes,
            // rareType, badgeNew and cardNames but no cardImg, four fields are set and then the
            // exception for _cardImg is thrown.
            InitializeComponent(root);
        }

        /// <summary>
        /// This override only adds a trace line; all initialization work stays in the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            // The trace is written before the base call, so in the log it comes ahead of any
            // entries the base initialization may write.
            Log.Trace("OnInitialize");
            // Calling base keeps the inherited initialization; without this line the override
            // would do nothing but trace.
            base.OnInitialize();
        }
        /// <summary>
        /// This override only adds a trace line; teardown stays in the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // As in OnInitialize, the trace comes before the base call.
            Log.Trace("OnDeinitialize");
            // Without this base call the inherited teardown would not run for this view.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Every part is looked up once here and cached, so the event methods never search the tree
        /// again. If any part is missing, this throws a ViewVerificationException, which escapes
        /// the constructor, so no half-built view is ever returned. The checks run in order, so
        /// only the first missing part is reported.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root; 
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes"); 
             
            _rareType = _modes.BfSearch<Pulse.Scene.Node>("rareType");
            if(_rareType == null) throw new ViewVerificationException("Can not find field _rareType"); 
             
            _badgeNew = _modes.BfSearch<Pulse.Scene.Node>("badgeNew");
            if(_badgeNew == null) throw new ViewVerificationException("Can not find field _badgeNew"); 
             
            _cardNames = _modes.BfSearch<Pulse.Scene.Node>("cardNames");
            if(_cardNames == null) throw new ViewVerificationException("Can not find field _cardNames"); 
             
            _cardImg = _modes.BfSearch<Pulse.Scene.Node>("cardImg");
            if(_cardImg == null) throw new ViewVerificationException("Can not find field _cardImg"); 
             
        }

        /// <summary>
        /// Every fire-and-forget method follows this pattern. It logs first, then hands the send to
        /// ContextMarshaller.MarshalAsync on Game. The log line can therefore appear before the
        /// state machine has handled the event.
        /// </summary>
        public void Modes_dis()
        {
            // The message is written on the caller's thread at call time. Its text is the same as
            // in Modes_dis_Sync, so the log does not show which of the two methods sent the event.
            Log.Info("Sending event Modes dis");
   
            // The event name is a plain string that must match a transition defined in the Modes
            // state machine. Nothing here checks it, so renaming a state in the scene needs the
            // matching string changed too.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// The _Sync variants take a marshal flag. With true, the send goes through
        /// ContextMarshaller.Marshal on Game rather than MarshalAsync. With false, the event is
        /// sent directly on the calling thread and nothing is logged, so the caller must already be
        /// on the game's context.
        /// </summary>
        public void Modes_dis_Sync(bool marshal = true)
        {
            // marshal defaults to true, so Modes_dis_Sync() with no argument takes the logged,
            // marshalled path. Modes_dis_Sync(false) goes to the else branch and calls SendEvent
            // directly.
            if(marshal)
            {
                Log.Info("Sending event Modes dis");
   
                // The ParamEvent is created inside the lambda, so a new event object is built each
                // time the delegate runs rather than when this method is called.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                 // This branch skips both the log and the marshalling, so calls made through it
                 // leave no trace in the log.
                 _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// Modes_active and Modes_dis target the same Modes state machine. The view does not store
        /// which of them was sent last, so it cannot report the current mode.
        /// </summary>
        public void Modes_active()
        {
            Log.Info("Sending event Modes active");
   
            // This differs from Modes_dis only in the string sent. Both use the cached _modes, so
            // no lookup happens at send time.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }
        
        /// <summary>
        /// The flag rule is the same as in Modes_dis_Sync: true logs and marshals, and false sends
        /// on the calling thread with no log.
        /// </summary>
        public void Modes_active_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes active");
   
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                 // Here SendEvent runs on the caller's thread, so any exception from it reaches
                 // the caller directly. In the marshalled branches the exception is raised inside
                 // the delegate handed to ContextMarshaller, and how it surfaces then depends on
                 // that class.
                 _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// The rareType methods are listed out of numeric order. Each one sends only its own fixed
        /// event name, so their order in the file has no effect.
        /// </summary>
        public void rareType_type_3()
        {
            // The log text joins the part and the event with a space, as in "rareType type_3",
            // while the string sent is only "type_3". Neither literal is derived from the other,
            // so changing the event means editing both.
            Log.Info("Sending event rareType type_3");
   
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3")));
        }
        
        /// <summary>
        /// rareType_type_3_Sync() logs "Sending event rareType type_3" and calls Marshal.
        /// rareType_type_3_Sync(false) sends "type_3" straight to _rareType with no log.
        /// </summary>
        public void rareType_type_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rareType type_3");
   
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3")));
            }
            else
            {
                 _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3"));
            }
        }
        
        /// <summary>
        /// type_2 goes to the same _rareType state machine as the other four type events. These
        /// methods take no argument, so choosing a type at run time means choosing which method to
        /// call.
        /// </summary>
        public void rareType_type_2()
        {
            Log.Info("Sending event rareType type_2");
   
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2")));
        }
        
        public void rareType_type_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rareType type_2");
   
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2")));
            }
            else
            {
                 _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2"));
            }
        }
        
        /// <summary>
        /// The method name, the log text and the event string each repeat the value type_1, so
        /// renaming the event touches several literals in both methods of the pair.
        /// </summary>
        public void rareType_type_1()
        {
            Log.Info("Sending event rareType type_1");
   
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1")));
        }
        
        public void rareType_type_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rareType type_1");
   
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1")));
            }
            else
            {
                 _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1"));
            }
        }
        
        /// <summary>
        /// type_4 is the highest type event sent to rareType; no method sends type_5 or above.
        /// </summary>
        public void rareType_type_4()
        {
            Log.Info("Sending event rareType type_4");
   
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4")));
        }
        
        public void rareType_type_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rareType type_4");
   
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4")));
            }
            else
            {
                 _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4"));
            }
        }
        
        /// <summary>
        /// type_0 is the lowest type event, and together with type_1 to type_4 it makes up the five
        /// rareType events.
        /// </summary>
        public void rareType_type_0()
        {
            Log.Info("Sending event rareType type_0");
   
            ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0")));
        }
        
        public void rareType_type_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rareType type_0");
   
                ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0")));
            }
            else
            {
                 // As in every else branch, the send happens right away on the current thread,
                 // before this method returns.
                 _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0"));
            }
        }
        
        /// <summary>
        /// badgeNew has three events: show_static, show and hide. Each is a separate transition on
        /// the badge's own state machine, and none of them touches the Modes state.
        /// </summary>
        public void badgeNew_show_static()
        {
            // show_static, show and hide go only to _badgeNew. None of these methods sends
            // anything to rareType, cardNames or cardImg.
            Log.Info("Sending event badgeNew show_static");
   
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")));
        }
        
        /// <summary>
        /// With the default value true, badgeNew_show_static_Sync() logs and then marshals. With
        /// false, the event reaches the badge state machine at once and nothing is logged.
        /// </summary>
        public void badgeNew_show_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event badgeNew show_static");
   
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")));
            }
            else
            {
                 _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static"));
            }
        }
        
        /// <summary>
        /// show and show_static are different strings. The badge's state machine decides what each
        /// one does, not this view.
        /// </summary>
        public void badgeNew_show()
        {
            Log.Info("Sending event badgeNew show");
   
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
        
        public void badgeNew_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event badgeNew show");
   
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                 _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        
        public void badgeNew_hide()
        {
            Log.Info("Sending event badgeNew hide");
   
            ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// badgeNew_hide_Sync(false) takes the else branch: it skips the log and the marshalling
        /// and sends "hide" straight to _badgeNew.
        /// </summary>
        public void badgeNew_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event badgeNew hide");
   
                ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                 _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// The cardNames methods send card_name_0 through card_name_11, twelve names in all. Each
        /// name is hard-coded, so a card without a matching method cannot be selected through this
        /// view.
        /// </summary>
        public void cardNames_card_name_8()
        {
            // The cardNames methods are defined in the order 8, 9, 6, 7, 4, 5, 2, 3, 1, 10, 11, 0.
            // As with rareType, this order has no effect on behaviour.
            Log.Info("Sending event cardNames card_name_8");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8")));
        }
        
        /// <summary>
        /// Only the marshal flag varies here. The event string "card_name_8" is fixed, so this
        /// method cannot select a different name.
        /// </summary>
        public void cardNames_card_name_8_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_8");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8"));
            }
        }
        
        public void cardNames_card_name_9()
        {
            Log.Info("Sending event cardNames card_name_9");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9")));
        }
        
        public void cardNames_card_name_9_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_9");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9"));
            }
        }
        
        public void cardNames_card_name_6()
        {
            Log.Info("Sending event cardNames card_name_6");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6")));
        }
        
        public void cardNames_card_name_6_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_6");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6"));
            }
        }
        
        public void cardNames_card_name_7()
        {
            Log.Info("Sending event cardNames card_name_7");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7")));
        }
        
        public void cardNames_card_name_7_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_7");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7"));
            }
        }
        
        /// <summary>
        /// card_name_4 follows the shared pattern: the plain method queues the send through
        /// MarshalAsync, and the _Sync method below chooses between Marshal and a direct send.
        /// </summary>
        public void cardNames_card_name_4()
        {
            Log.Info("Sending event cardNames card_name_4");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4")));
        }
        
        public void cardNames_card_name_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_4");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4"));
            }
        }
        
        public void cardNames_card_name_5()
        {
            Log.Info("Sending event cardNames card_name_5");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5")));
        }
        
        public void cardNames_card_name_5_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_5");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5"));
            }
        }
        
        public void cardNames_card_name_2()
        {
            Log.Info("Sending event cardNames card_name_2");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2")));
        }
        
        public void cardNames_card_name_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_2");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2"));
            }
        }
        
        public void cardNames_card_name_3()
        {
            Log.Info("Sending event cardNames card_name_3");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3")));
        }
        
        public void cardNames_card_name_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_3");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3"));
            }
        }
        
        /// <summary>
        /// card_name_1 appears after card_name_3 in the file; only the literal inside the method
        /// decides which event is sent.
        /// </summary>
        public void cardNames_card_name_1()
        {
            Log.Info("Sending event cardNames card_name_1");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1")));
        }
        
        public void cardNames_card_name_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_1");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1"));
            }
        }
        
        /// <summary>
        /// card_name_10 and card_name_11 are the two-digit names. Each is sent as its full literal,
        /// a string distinct from card_name_1.
        /// </summary>
        public void cardNames_card_name_10()
        {
            Log.Info("Sending event cardNames card_name_10");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10")));
        }
        
        public void cardNames_card_name_10_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_10");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10"));
            }
        }
        
        public void cardNames_card_name_11()
        {
            Log.Info("Sending event cardNames card_name_11");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11")));
        }
        
        public void cardNames_card_name_11_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_11");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11"));
            }
        }
        
        /// <summary>
        /// card_name_0 is the lowest index, so the twelve cardNames events cover indices 0 to 11
        /// with no gaps.
        /// </summary>
        public void cardNames_card_name_0()
        {
            Log.Info("Sending event cardNames card_name_0");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0")));
        }
        
        public void cardNames_card_name_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardNames card_name_0");
   
                ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0")));
            }
            else
            {
                 _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0"));
            }
        }
        
        /// <summary>
        /// The cardImg methods send card_0 through card_11, twelve events in all. The image and the
        /// name are separate state machines, so setting one does not change the other; callers pick
        /// both.
        /// </summary>
        public void cardImg_card_5()
        {
            // The cardImg methods appear in the order 5, 4, 7, 6, 1, 3, 2, 9, 8, 11, 10, 0, which
            // differs from the cardNames order; neither order matters.
            Log.Info("Sending event cardImg card_5");
   
            // Image events use "card_" without "name". To show index 5 on both parts, a caller
            // calls cardNames_card_name_5 and cardImg_card_5, which are two separate sends to two
            // state machines.
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5")));
        }
        
        /// <summary>
        /// cardImg_card_5_Sync(false) sends "card_5" directly. The default value true logs "Sending
        /// event cardImg card_5" and then marshals.
        /// </summary>
        public void cardImg_card_5_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_5");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5"));
            }
        }
        
        public void cardImg_card_4()
        {
            Log.Info("Sending event cardImg card_4");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4")));
        }
        
        public void cardImg_card_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_4");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4"));
            }
        }
        
        public void cardImg_card_7()
        {
            Log.Info("Sending event cardImg card_7");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7")));
        }
        
        public void cardImg_card_7_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_7");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7"));
            }
        }
        
        public void cardImg_card_6()
        {
            Log.Info("Sending event cardImg card_6");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6")));
        }
        
        public void cardImg_card_6_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_6");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6"));
            }
        }
        
        /// <summary>
        /// card_1 sits between card_6 and card_3 in file order; only its literal decides what is
        /// sent.
        /// </summary>
        public void cardImg_card_1()
        {
            Log.Info("Sending event cardImg card_1");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1")));
        }
        
        public void cardImg_card_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_1");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1"));
            }
        }
        
        public void cardImg_card_3()
        {
            Log.Info("Sending event cardImg card_3");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3")));
        }
        
        public void cardImg_card_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_3");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3"));
            }
        }
        
        public void cardImg_card_2()
        {
            Log.Info("Sending event cardImg card_2");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2")));
        }
        
        public void cardImg_card_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_2");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2"));
            }
        }
        
        /// <summary>
        /// Nothing checks that the image index matches the last name index sent, so
        /// cardNames_card_name_9 followed by cardImg_card_2 is accepted.
        /// </summary>
        public void cardImg_card_9()
        {
            Log.Info("Sending event cardImg card_9");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9")));
        }
        
        public void cardImg_card_9_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_9");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9"));
            }
        }
        
        public void cardImg_card_8()
        {
            Log.Info("Sending event cardImg card_8");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8")));
        }
        
        public void cardImg_card_8_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_8");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8"));
            }
        }
        
        /// <summary>
        /// card_11 is the highest image index, so the twelve image events run from card_0 to
        /// card_11.
        /// </summary>
        public void cardImg_card_11()
        {
            Log.Info("Sending event cardImg card_11");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11")));
        }
        
        public void cardImg_card_11_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_11");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11"));
            }
        }
        
        public void cardImg_card_10()
        {
            Log.Info("Sending event cardImg card_10");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10")));
        }
        
        public void cardImg_card_10_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_10");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10")));
            }
            else
            {
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10"));
            }
        }
        
        /// <summary>
        /// card_0 is defined last and follows the same log-then-MarshalAsync pattern as every other
        /// plain event method.
        /// </summary>
        public void cardImg_card_0()
        {
            Log.Info("Sending event cardImg card_0");
   
            ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0")));
        }
        
        /// <summary>
        /// With marshal set to false, nothing in this method checks the calling thread before the
        /// direct send.
        /// </summary>
        public void cardImg_card_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cardImg card_0");
   
                ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0")));
            }
            else
            {
                 // The else branches are the only send path in the class that writes no log entry,
                 // for every part and event.
                 _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0"));
            }
        }
        
    }
}
