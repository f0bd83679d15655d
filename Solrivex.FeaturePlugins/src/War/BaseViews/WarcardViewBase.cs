/*
 * Wraps a scene subtree and drives its animation by sending fixed string events to the state
 * machines of six nodes found by name inside it. The constructor copies the subtree's bounding
 * rectangle, attaches the subtree as a child, and resolves the animationController, Modes and four
 * suit-card nodes, throwing ViewVerificationException if any is missing. Every public event method
 * builds one ParamEvent<string> and sends it to one of those nodes. Each event comes in two forms:
 * one that always goes through ContextMarshaller.MarshalAsync with Game, and a _Sync form that
 * uses ContextMarshaller.Marshal by default or, given false, calls SendEvent directly. The event
 * methods all read the node fields set during construction.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarcardViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance. The constructor and lifecycle overrides write at
        /// Trace level; every marshalled event send writes at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarcardViewBase"); 

        /// <summary>
        /// Holds the subtree passed to the constructor. All node fields are protected and their
        /// public properties only read them, so a subclass that reassigns a field changes both what
        /// the property returns and where the matching event methods send.
        /// </summary>
        protected Node _root;
        public Node SceneRoot => _root;
        /// <summary>
        /// Looked up by name beneath _root. Every animationController_* method sends to this node's
        /// StateMachine.
        /// </summary>
        protected Node _animationController;
        public Node AnimationController => _animationController;
        /// <summary>
        /// Looked up beneath _animationController rather than beneath _root, and it is the search
        /// scope for the four suit nodes. It receives the suit and stroke_* events.
        /// </summary>
        protected Node _modes;
        public Node Modes => _modes;
        /// <summary>
        /// Each suit field receives the same fourteen event names (A, 10, Joker, K, J, Q and 2 to
        /// 9). Only the field a method uses decides which card set gets the event.
        /// </summary>
        protected Node _spadesCards;
        public Node SpadesCards => _spadesCards;
        protected Node _clubsCards;
        public Node ClubsCards => _clubsCards;
        protected Node _diamondsCards;
        public Node DiamondsCards => _diamondsCards;
        protected Node _heartsCards;
        public Node HeartsCards => _heartsCards;
        
        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so a null root throws
        /// NullReferenceException before anything is logged. The view shares the root's Game, and
        /// every marshalled send later passes that Game to ContextMarshaller.
        /// </summary>
        public WarcardViewBase(Node root) : base(root.Game,root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are taken from the subtree before it is attached, so the wrapper starts
            // out reporting the same rectangle as its content. This code does not update them
            // afterwards.
            BoundingRect = root.BoundingRect;

            // The root is attached before its descendants are looked up. If a lookup then throws,
            // the exception leaves the constructor and the caller never receives the instance,
            // although AddChild has already run.
            AddChild(root);
            // Must complete before any event method is used, because every event method
            // dereferences a field that this call fills.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a Trace line. The base call keeps Node's own OnInitialize in the chain, so
        /// subclasses overriding this should call it in turn.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// The mirror of OnInitialize: it logs and defers to Node's OnDeinitialize. This code
        /// clears none of the node fields, so they still refer to the subtree after
        /// deinitialisation.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves the six nodes as a chain of searches: animationController under root, Modes
        /// under animationController, and each suit node under Modes. Each null check throws before
        /// the next search starts, so no search runs on a null scope, and the message names the
        /// field that failed. For example, if Modes is missing, the call throws "Can not find field
        /// _modes" and no suit lookup is attempted. Fields assigned before the failure keep their
        /// values, but construction does not finish.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _animationController = _root.BfSearch<Node>("animationController");
            if(_animationController == null) throw new ViewVerificationException("Can not find field _animationController");
            _modes = _animationController.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _spadesCards = _modes.BfSearch<Node>("SpadesCards");
            if(_spadesCards == null) throw new ViewVerificationException("Can not find field _spadesCards");
            _clubsCards = _modes.BfSearch<Node>("ClubsCards");
            if(_clubsCards == null) throw new ViewVerificationException("Can not find field _clubsCards");
            _diamondsCards = _modes.BfSearch<Node>("DiamondsCards");
            if(_diamondsCards == null) throw new ViewVerificationException("Can not find field _diamondsCards");
            _heartsCards = _modes.BfSearch<Node>("HeartsCards");
            if(_heartsCards == null) throw new ViewVerificationException("Can not find field _heartsCards");
        }

        /// <summary>
        /// Logs, then passes a lambda to ContextMarshaller.MarshalAsync with Game. The lambda
        /// captures this and reads _animationController when it runs, not when this method is
        /// called, and it creates a new ParamEvent each time.
        /// </summary>
        public void animationController_animationController_empty()
        {
            Log.Info("Sending event animationController animationController_empty");
            ContextMarshaller.MarshalAsync(Game,()=>_animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_empty")));
        }

        /// <summary>
        /// marshal defaults to true, so a call with no argument goes through
        /// ContextMarshaller.Marshal with Game, not through MarshalAsync.
        /// </summary>
        public void animationController_animationController_empty_Sync(bool marshal=true)
        {
            // Only this branch logs. The direct branch sends without a log line, so events sent
            // with marshal=false never appear in the Info log.
            if(marshal)
            {
                Log.Info("Sending event animationController animationController_empty");
                ContextMarshaller.Marshal(Game,()=>_animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_empty")));
            }
            else
            {
                // No marshalling: SendEvent runs on whichever thread called this method, and it
                // finishes before the method returns.
                _animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_empty"));
            }
        }

        /// <summary>
        /// Same target as the empty event. The animationController event names keep the node name
        /// as a prefix inside the string; the Modes and card event names below do not.
        /// </summary>
        public void animationController_animationController_hide()
        {
            Log.Info("Sending event animationController animationController_hide");
            ContextMarshaller.MarshalAsync(Game,()=>_animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_hide")));
        }

        /// <summary>
        /// For example, animationController_animationController_hide_Sync(false) delivers
        /// "animationController_hide" directly and writes nothing to the log.
        /// </summary>
        public void animationController_animationController_hide_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event animationController animationController_hide");
                // Marshal receives Game, the same instance the base constructor took from root, so
                // this send goes to the root's game context.
                ContextMarshaller.Marshal(Game,()=>_animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_hide")));
            }
            else
            {
                _animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_hide"));
            }
        }

        /// <summary>
        /// Sends "animationController_fly" without checking any current state. Whether a transition
        /// follows depends entirely on the receiving state machine.
        /// </summary>
        public void animationController_animationController_fly()
        {
            Log.Info("Sending event animationController animationController_fly");
            ContextMarshaller.MarshalAsync(Game,()=>_animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_fly")));
        }

        /// <summary>
        /// Both branches build a fresh ParamEvent&lt;string&gt;, so no event object is reused
        /// between calls or between branches.
        /// </summary>
        public void animationController_animationController_fly_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event animationController animationController_fly");
                ContextMarshaller.Marshal(Game,()=>_animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_fly")));
            }
            else
            {
                // Identical to the marshalled lambda body, minus the marshaller and the log line.
                _animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_fly"));
            }
        }

        /// <summary>
        /// The last of the four animationController events. Like the others, it sends nothing to
        /// Modes or to the suit nodes.
        /// </summary>
        public void animationController_animationController_idle()
        {
            Log.Info("Sending event animationController animationController_idle");
            ContextMarshaller.MarshalAsync(Game,()=>_animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_idle")));
        }

        /// <summary>
        /// The boolean chooses only the dispatch path; the event name "animationController_idle" is
        /// the same in both branches.
        /// </summary>
        public void animationController_animationController_idle_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event animationController animationController_idle");
                ContextMarshaller.Marshal(Game,()=>_animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_idle")));
            }
            else
            {
                _animationController.StateMachine.SendEvent(new ParamEvent<string>("animationController_idle"));
            }
        }

        /// <summary>
        /// First of nine Modes events. The suit names here go to _modes only; the suit-card fields
        /// receive rank names instead, so Modes_Hearts sends nothing to _heartsCards.
        /// </summary>
        public void Modes_Hearts()
        {
            Log.Info("Sending event Modes Hearts");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("Hearts")));
        }

        /// <summary>
        /// For example, Modes_Hearts_Sync() uses ContextMarshaller.Marshal and logs "Sending event
        /// Modes Hearts", while Modes_Hearts_Sync(false) skips both.
        /// </summary>
        public void Modes_Hearts_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes Hearts");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("Hearts")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Hearts"));
            }
        }

        /// <summary>
        /// The four suit methods on Modes differ only in the string they send. Choosing which one
        /// to call is left entirely to the caller.
        /// </summary>
        public void Modes_Clubs()
        {
            Log.Info("Sending event Modes Clubs");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("Clubs")));
        }

        /// <summary>
        /// The _Sync form exists for every Modes event, so any event can be sent on either path
        /// without going through the async variant.
        /// </summary>
        public void Modes_Clubs_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes Clubs");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("Clubs")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Clubs"));
            }
        }

        /// <summary>
        /// Sends "Diamonds". The four suit strings are capitalised here, unlike the lower-case
        /// stroke_* events, and each is passed exactly as written.
        /// </summary>
        public void Modes_Diamonds()
        {
            Log.Info("Sending event Modes Diamonds");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("Diamonds")));
        }

        /// <summary>
        /// Example: Modes_Diamonds_Sync(true) is the same as calling it with no argument.
        /// </summary>
        public void Modes_Diamonds_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes Diamonds");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("Diamonds")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Diamonds"));
            }
        }

        /// <summary>
        /// Sends "Spades" to _modes. The lookup of _spadesCards also started from _modes, but this
        /// event goes only to the Modes state machine.
        /// </summary>
        public void Modes_Spades()
        {
            Log.Info("Sending event Modes Spades");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("Spades")));
        }

        /// <summary>
        /// Passing false sends "Spades" immediately on the calling thread. Any ordering against
        /// events already queued by the async variant is then outside this code's control.
        /// </summary>
        public void Modes_Spades_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes Spades");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("Spades")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Spades"));
            }
        }

        /// <summary>
        /// First of five stroke_* events on Modes. There are show and hide forms for stroke and
        /// stroke_enemy, plus stroke_empty.
        /// </summary>
        public void Modes_stroke_hide()
        {
            Log.Info("Sending event Modes stroke_hide");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_hide")));
        }

        /// <summary>
        /// Like every _Sync method, it returns nothing and reports no result from SendEvent.
        /// </summary>
        public void Modes_stroke_hide_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes stroke_hide");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_hide"));
            }
        }

        /// <summary>
        /// The enemy variant is a separate event string, "stroke_enemy_hide", not a parameter of
        /// stroke_hide. Both go to the same Modes state machine.
        /// </summary>
        public void Modes_stroke_enemy_hide()
        {
            Log.Info("Sending event Modes stroke_enemy_hide");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_enemy_hide")));
        }

        /// <summary>
        /// With marshal=false, "stroke_enemy_hide" goes out unlogged on the caller's thread.
        /// </summary>
        public void Modes_stroke_enemy_hide_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes stroke_enemy_hide");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_enemy_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_enemy_hide"));
            }
        }

        /// <summary>
        /// Paired with Modes_stroke_hide by name only. Nothing here tracks whether the stroke is
        /// currently shown, so repeated show calls send repeated events.
        /// </summary>
        public void Modes_stroke_show()
        {
            Log.Info("Sending event Modes stroke_show");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_show")));
        }

        /// <summary>
        /// Same dispatch choice as the other _Sync methods; only the string "stroke_show" differs.
        /// </summary>
        public void Modes_stroke_show_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes stroke_show");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_show"));
            }
        }

        /// <summary>
        /// Sends "stroke_enemy_show" to _modes. The show and hide events for the enemy stroke are
        /// independent of the plain stroke events at this level.
        /// </summary>
        public void Modes_stroke_enemy_show()
        {
            Log.Info("Sending event Modes stroke_enemy_show");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_enemy_show")));
        }

        /// <summary>
        /// Default path: logs, then ContextMarshaller.Marshal with Game.
        /// </summary>
        public void Modes_stroke_enemy_show_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes stroke_enemy_show");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_enemy_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_enemy_show"));
            }
        }

        /// <summary>
        /// Sends "stroke_empty", the fifth stroke event. Like the others, it carries no payload
        /// beyond its name.
        /// </summary>
        public void Modes_stroke_empty()
        {
            Log.Info("Sending event Modes stroke_empty");
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_empty")));
        }

        /// <summary>
        /// The final Modes method. Any new Modes event would need its own pair of methods, because
        /// there is no general send-by-name entry point in this class.
        /// </summary>
        public void Modes_stroke_empty_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes stroke_empty");
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("stroke_empty"));
            }
        }

        /// <summary>
        /// Fourteen rank events follow for SpadesCards, in the order A, 10, Joker, K, J, Q, 3, 5,
        /// 4, 7, 6, 9, 8, 2. Each rank is sent as text, so the ace is the one-letter string "A".
        /// </summary>
        public void SpadesCards_A()
        {
            Log.Info("Sending event SpadesCards A");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("A")));
        }

        /// <summary>
        /// For example, SpadesCards_A_Sync(false) sends "A" straight to _spadesCards' state machine
        /// on the calling thread.
        /// </summary>
        public void SpadesCards_A_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards A");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("A")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("A"));
            }
        }

        /// <summary>
        /// "10" is the only two-character numeric rank, and it is sent as the string "10", not as a
        /// number.
        /// </summary>
        public void SpadesCards_10()
        {
            Log.Info("Sending event SpadesCards 10");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("10")));
        }

        /// <summary>
        /// The default marshal=true logs "Sending event SpadesCards 10" before handing the send to
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void SpadesCards_10_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 10");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("10")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("10"));
            }
        }

        /// <summary>
        /// Joker is sent per suit like any rank. This call reaches only the spades node, so each
        /// suit has its own Joker event.
        /// </summary>
        public void SpadesCards_Joker()
        {
            Log.Info("Sending event SpadesCards Joker");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("Joker")));
        }

        /// <summary>
        /// On the direct path, "Joker" reaches _spadesCards with no log line, the same pattern as
        /// every other rank.
        /// </summary>
        public void SpadesCards_Joker_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards Joker");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("Joker")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("Joker"));
            }
        }

        /// <summary>
        /// Sends "K". The face-card names are single letters, matching the method name suffixes one
        /// to one.
        /// </summary>
        public void SpadesCards_K()
        {
            Log.Info("Sending event SpadesCards K");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("K")));
        }

        /// <summary>
        /// marshal=false bypasses ContextMarshaller entirely for this rank.
        /// </summary>
        public void SpadesCards_K_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards K");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("K")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("K"));
            }
        }

        /// <summary>
        /// Sends "J" to the spades node. No rank method checks which card is currently showing, so
        /// sending the same rank twice sends two events.
        /// </summary>
        public void SpadesCards_J()
        {
            Log.Info("Sending event SpadesCards J");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("J")));
        }

        /// <summary>
        /// Same two-path structure; only the literal "J" and the spades target distinguish it.
        /// </summary>
        public void SpadesCards_J_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards J");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("J")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("J"));
            }
        }

        /// <summary>
        /// Sends "Q". The method order follows no rank sequence, so finding a rank means searching
        /// by name rather than by position.
        /// </summary>
        public void SpadesCards_Q()
        {
            Log.Info("Sending event SpadesCards Q");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("Q")));
        }

        /// <summary>
        /// Example: SpadesCards_Q_Sync() logs, then marshals "Q" to the spades state machine.
        /// </summary>
        public void SpadesCards_Q_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards Q");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("Q")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("Q"));
            }
        }

        /// <summary>
        /// First numeric rank in the listed order. Like all ranks, "3" is a string literal.
        /// </summary>
        public void SpadesCards_3()
        {
            Log.Info("Sending event SpadesCards 3");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }

        /// <summary>
        /// On the unmarshalled path, "3" is delivered synchronously to _spadesCards.
        /// </summary>
        public void SpadesCards_3_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 3");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }

        /// <summary>
        /// Sends "5" to _spadesCards; the numeric ranks 2 to 9 each have their own method and there
        /// is no parameterised form.
        /// </summary>
        public void SpadesCards_5()
        {
            Log.Info("Sending event SpadesCards 5");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }

        public void SpadesCards_5_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 5");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("5")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }

        /// <summary>
        /// Sends "4". Its _Sync twin below follows the same logging rule: a log line only when
        /// marshalling.
        /// </summary>
        public void SpadesCards_4()
        {
            Log.Info("Sending event SpadesCards 4");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }

        public void SpadesCards_4_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 4");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("4")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }

        /// <summary>
        /// Sends "7" to the spades node through MarshalAsync.
        /// </summary>
        public void SpadesCards_7()
        {
            Log.Info("Sending event SpadesCards 7");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("7")));
        }

        public void SpadesCards_7_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 7");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("7")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("7"));
            }
        }

        /// <summary>
        /// Sends "6"; identical in structure to every other spades rank.
        /// </summary>
        public void SpadesCards_6()
        {
            Log.Info("Sending event SpadesCards 6");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("6")));
        }

        public void SpadesCards_6_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 6");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("6")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("6"));
            }
        }

        /// <summary>
        /// Sends "9", the highest single-digit rank in the set.
        /// </summary>
        public void SpadesCards_9()
        {
            Log.Info("Sending event SpadesCards 9");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("9")));
        }

        public void SpadesCards_9_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 9");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("9")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("9"));
            }
        }

        /// <summary>
        /// Sends "8" to _spadesCards.
        /// </summary>
        public void SpadesCards_8()
        {
            Log.Info("Sending event SpadesCards 8");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("8")));
        }

        public void SpadesCards_8_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 8");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("8")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("8"));
            }
        }

        /// <summary>
        /// Sends "2", the last spades rank. With it the spades block covers all fourteen names.
        /// </summary>
        public void SpadesCards_2()
        {
            Log.Info("Sending event SpadesCards 2");
            ContextMarshaller.MarshalAsync(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }

        /// <summary>
        /// Closing spades method. The clubs block that follows repeats the fourteen names with
        /// _clubsCards as the target.
        /// </summary>
        public void SpadesCards_2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event SpadesCards 2");
                ContextMarshaller.Marshal(Game,()=>_spadesCards.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _spadesCards.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }

        /// <summary>
        /// The clubs block mirrors spades rank for rank. If a copied method kept _spadesCards as
        /// its target, it would compile but send to the wrong suit, so the field in each lambda and
        /// branch must match the method's prefix.
        /// </summary>
        public void ClubsCards_A()
        {
            Log.Info("Sending event ClubsCards A");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("A")));
        }

        /// <summary>
        /// For example, ClubsCards_A_Sync(false) sends "A" to _clubsCards only; the spades node
        /// receives nothing from this call.
        /// </summary>
        public void ClubsCards_A_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards A");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("A")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("A"));
            }
        }

        /// <summary>
        /// Sends "10" to clubs. The log text carries the node name, which is how clubs sends are
        /// told apart from other suits in the log.
        /// </summary>
        public void ClubsCards_10()
        {
            Log.Info("Sending event ClubsCards 10");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("10")));
        }

        public void ClubsCards_10_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 10");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("10")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("10"));
            }
        }

        /// <summary>
        /// Joker for clubs, independent of the Joker events for the other three suits.
        /// </summary>
        public void ClubsCards_Joker()
        {
            Log.Info("Sending event ClubsCards Joker");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker")));
        }

        public void ClubsCards_Joker_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards Joker");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker"));
            }
        }

        /// <summary>
        /// Sends "K" to the clubs state machine.
        /// </summary>
        public void ClubsCards_K()
        {
            Log.Info("Sending event ClubsCards K");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("K")));
        }

        public void ClubsCards_K_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards K");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("K")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("K"));
            }
        }

        /// <summary>
        /// Sends "J" to _clubsCards.
        /// </summary>
        public void ClubsCards_J()
        {
            Log.Info("Sending event ClubsCards J");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("J")));
        }

        public void ClubsCards_J_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards J");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("J")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("J"));
            }
        }

        /// <summary>
        /// Sends "Q" to _clubsCards through MarshalAsync.
        /// </summary>
        public void ClubsCards_Q()
        {
            Log.Info("Sending event ClubsCards Q");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("Q")));
        }

        public void ClubsCards_Q_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards Q");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("Q")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("Q"));
            }
        }

        /// <summary>
        /// Sends "3" to clubs.
        /// </summary>
        public void ClubsCards_3()
        {
            Log.Info("Sending event ClubsCards 3");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }

        public void ClubsCards_3_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 3");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }

        /// <summary>
        /// Sends "5" to clubs.
        /// </summary>
        public void ClubsCards_5()
        {
            Log.Info("Sending event ClubsCards 5");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }

        public void ClubsCards_5_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 5");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("5")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }

        /// <summary>
        /// Sends "4" to clubs.
        /// </summary>
        public void ClubsCards_4()
        {
            Log.Info("Sending event ClubsCards 4");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }

        public void ClubsCards_4_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 4");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("4")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }

        /// <summary>
        /// Sends "7" to clubs.
        /// </summary>
        public void ClubsCards_7()
        {
            Log.Info("Sending event ClubsCards 7");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("7")));
        }

        public void ClubsCards_7_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 7");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("7")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("7"));
            }
        }

        /// <summary>
        /// Sends "6" to clubs.
        /// </summary>
        public void ClubsCards_6()
        {
            Log.Info("Sending event ClubsCards 6");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("6")));
        }

        public void ClubsCards_6_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 6");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("6")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("6"));
            }
        }

        /// <summary>
        /// Sends "9" to clubs.
        /// </summary>
        public void ClubsCards_9()
        {
            Log.Info("Sending event ClubsCards 9");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("9")));
        }

        public void ClubsCards_9_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 9");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("9")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("9"));
            }
        }

        /// <summary>
        /// Sends "8" to clubs.
        /// </summary>
        public void ClubsCards_8()
        {
            Log.Info("Sending event ClubsCards 8");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("8")));
        }

        public void ClubsCards_8_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 8");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("8")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("8"));
            }
        }

        /// <summary>
        /// Sends "2", the final clubs rank.
        /// </summary>
        public void ClubsCards_2()
        {
            Log.Info("Sending event ClubsCards 2");
            ContextMarshaller.MarshalAsync(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }

        /// <summary>
        /// Last clubs method. Both branches target _clubsCards, and only the first writes a log
        /// line.
        /// </summary>
        public void ClubsCards_2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event ClubsCards 2");
                ContextMarshaller.Marshal(Game,()=>_clubsCards.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _clubsCards.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }

        /// <summary>
        /// The diamonds block repeats the same fourteen names with _diamondsCards as the target.
        /// That node was found beneath _modes during construction, so it is never null by the time
        /// these run.
        /// </summary>
        public void DiamondsCards_A()
        {
            Log.Info("Sending event DiamondsCards A");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("A")));
        }

        /// <summary>
        /// For example, DiamondsCards_A_Sync() logs "Sending event DiamondsCards A" and marshals
        /// the send, while passing false does neither.
        /// </summary>
        public void DiamondsCards_A_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards A");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("A")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("A"));
            }
        }

        /// <summary>
        /// Sends "10" to diamonds.
        /// </summary>
        public void DiamondsCards_10()
        {
            Log.Info("Sending event DiamondsCards 10");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("10")));
        }

        public void DiamondsCards_10_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 10");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("10")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("10"));
            }
        }

        /// <summary>
        /// Joker for diamonds only.
        /// </summary>
        public void DiamondsCards_Joker()
        {
            Log.Info("Sending event DiamondsCards Joker");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker")));
        }

        public void DiamondsCards_Joker_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards Joker");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker"));
            }
        }

        /// <summary>
        /// Sends "K" to _diamondsCards.
        /// </summary>
        public void DiamondsCards_K()
        {
            Log.Info("Sending event DiamondsCards K");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("K")));
        }

        public void DiamondsCards_K_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards K");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("K")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("K"));
            }
        }

        /// <summary>
        /// Sends "J" to _diamondsCards.
        /// </summary>
        public void DiamondsCards_J()
        {
            Log.Info("Sending event DiamondsCards J");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("J")));
        }

        public void DiamondsCards_J_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards J");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("J")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("J"));
            }
        }

        /// <summary>
        /// Sends "Q" to _diamondsCards.
        /// </summary>
        public void DiamondsCards_Q()
        {
            Log.Info("Sending event DiamondsCards Q");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("Q")));
        }

        public void DiamondsCards_Q_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards Q");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("Q")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("Q"));
            }
        }

        /// <summary>
        /// Sends "3" to diamonds.
        /// </summary>
        public void DiamondsCards_3()
        {
            Log.Info("Sending event DiamondsCards 3");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }

        public void DiamondsCards_3_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 3");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }

        /// <summary>
        /// Sends "5" to diamonds.
        /// </summary>
        public void DiamondsCards_5()
        {
            Log.Info("Sending event DiamondsCards 5");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }

        public void DiamondsCards_5_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 5");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("5")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }

        /// <summary>
        /// Sends "4" to diamonds.
        /// </summary>
        public void DiamondsCards_4()
        {
            Log.Info("Sending event DiamondsCards 4");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }

        public void DiamondsCards_4_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 4");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("4")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }

        /// <summary>
        /// Sends "7" to diamonds.
        /// </summary>
        public void DiamondsCards_7()
        {
            Log.Info("Sending event DiamondsCards 7");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("7")));
        }

        public void DiamondsCards_7_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 7");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("7")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("7"));
            }
        }

        /// <summary>
        /// Sends "6" to diamonds.
        /// </summary>
        public void DiamondsCards_6()
        {
            Log.Info("Sending event DiamondsCards 6");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("6")));
        }

        public void DiamondsCards_6_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 6");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("6")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("6"));
            }
        }

        /// <summary>
        /// Sends "9" to diamonds.
        /// </summary>
        public void DiamondsCards_9()
        {
            Log.Info("Sending event DiamondsCards 9");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("9")));
        }

        public void DiamondsCards_9_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 9");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("9")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("9"));
            }
        }

        /// <summary>
        /// Sends "8" to diamonds.
        /// </summary>
        public void DiamondsCards_8()
        {
            Log.Info("Sending event DiamondsCards 8");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("8")));
        }

        public void DiamondsCards_8_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 8");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("8")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("8"));
            }
        }

        /// <summary>
        /// Sends "2", the last diamonds rank.
        /// </summary>
        public void DiamondsCards_2()
        {
            Log.Info("Sending event DiamondsCards 2");
            ContextMarshaller.MarshalAsync(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }

        /// <summary>
        /// Closes the diamonds block. On the direct path, "2" is delivered before the method
        /// returns.
        /// </summary>
        public void DiamondsCards_2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event DiamondsCards 2");
                ContextMarshaller.Marshal(Game,()=>_diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _diamondsCards.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }

        /// <summary>
        /// The hearts block is the fourth copy of the fourteen rank events, targeting _heartsCards.
        /// It is separate from Modes_Hearts, which sends the suit name to _modes.
        /// </summary>
        public void HeartsCards_A()
        {
            Log.Info("Sending event HeartsCards A");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("A")));
        }

        /// <summary>
        /// For example, HeartsCards_A_Sync(false) sends "A" to the hearts state machine without
        /// logging.
        /// </summary>
        public void HeartsCards_A_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards A");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("A")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("A"));
            }
        }

        /// <summary>
        /// Sends "10" to hearts.
        /// </summary>
        public void HeartsCards_10()
        {
            Log.Info("Sending event HeartsCards 10");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("10")));
        }

        public void HeartsCards_10_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 10");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("10")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("10"));
            }
        }

        /// <summary>
        /// Joker for hearts, the last of the four per-suit Joker events.
        /// </summary>
        public void HeartsCards_Joker()
        {
            Log.Info("Sending event HeartsCards Joker");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker")));
        }

        public void HeartsCards_Joker_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards Joker");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("Joker"));
            }
        }

        /// <summary>
        /// Sends "K" to _heartsCards.
        /// </summary>
        public void HeartsCards_K()
        {
            Log.Info("Sending event HeartsCards K");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("K")));
        }

        public void HeartsCards_K_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards K");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("K")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("K"));
            }
        }

        /// <summary>
        /// Sends "J" to _heartsCards.
        /// </summary>
        public void HeartsCards_J()
        {
            Log.Info("Sending event HeartsCards J");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("J")));
        }

        public void HeartsCards_J_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards J");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("J")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("J"));
            }
        }

        /// <summary>
        /// Sends "Q" to _heartsCards.
        /// </summary>
        public void HeartsCards_Q()
        {
            Log.Info("Sending event HeartsCards Q");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("Q")));
        }

        public void HeartsCards_Q_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards Q");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("Q")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("Q"));
            }
        }

        /// <summary>
        /// Sends "3" to hearts.
        /// </summary>
        public void HeartsCards_3()
        {
            Log.Info("Sending event HeartsCards 3");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }

        public void HeartsCards_3_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 3");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }

        /// <summary>
        /// Sends "5" to hearts.
        /// </summary>
        public void HeartsCards_5()
        {
            Log.Info("Sending event HeartsCards 5");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }

        public void HeartsCards_5_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 5");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("5")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }

        /// <summary>
        /// Sends "4" to hearts.
        /// </summary>
        public void HeartsCards_4()
        {
            Log.Info("Sending event HeartsCards 4");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }

        public void HeartsCards_4_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 4");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("4")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }

        /// <summary>
        /// Sends "7" to hearts.
        /// </summary>
        public void HeartsCards_7()
        {
            Log.Info("Sending event HeartsCards 7");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("7")));
        }

        public void HeartsCards_7_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 7");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("7")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("7"));
            }
        }

        /// <summary>
        /// Sends "6" to hearts.
        /// </summary>
        public void HeartsCards_6()
        {
            Log.Info("Sending event HeartsCards 6");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("6")));
        }

        public void HeartsCards_6_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 6");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("6")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("6"));
            }
        }

        /// <summary>
        /// Sends "9" to hearts.
        /// </summary>
        public void HeartsCards_9()
        {
            Log.Info("Sending event HeartsCards 9");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("9")));
        }

        public void HeartsCards_9_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 9");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("9")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("9"));
            }
        }

        /// <summary>
        /// Sends "8" to hearts.
        /// </summary>
        public void HeartsCards_8()
        {
            Log.Info("Sending event HeartsCards 8");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("8")));
        }

        public void HeartsCards_8_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 8");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("8")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("8"));
            }
        }

        /// <summary>
        /// Sends "2" to hearts. The async form of each event ends here.
        /// </summary>
        public void HeartsCards_2()
        {
            Log.Info("Sending event HeartsCards 2");
            ContextMarshaller.MarshalAsync(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }

        /// <summary>
        /// The final method. Like every _Sync variant, it logs only when marshal is true and
        /// otherwise calls SendEvent directly on _heartsCards.
        /// </summary>
        public void HeartsCards_2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event HeartsCards 2");
                ContextMarshaller.Marshal(Game,()=>_heartsCards.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _heartsCards.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }

    }
}
