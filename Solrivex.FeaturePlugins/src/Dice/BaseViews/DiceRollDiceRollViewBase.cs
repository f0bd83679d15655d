/*
 * Wraps a loaded scene node as a dice view that switches named states on two of its descendants.
 * The constructor adopts the given root as a child, copies its bounds, and finds a "Modes" node
 * and a "dice" node beneath it, throwing ViewVerificationException if either is missing. The
 * dice_roll_1, dice_roll_0, dice_roll_static, dice_hide and dice_empty events go to the Modes
 * state machine, while dice_0 to dice_5 go to the dice node's. Each event has a method that passes
 * the send to ContextMarshaller.MarshalAsync and a _Sync variant that uses Marshal, or sends on
 * the calling thread when marshal is false. There are no input events and no Dispose override,
 * because nothing here subscribes to a node.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceRollDiceRollViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        protected Node _modes;

        public Node Modes
        {
            get { return _modes; }
        }

        /// <summary>
        /// Found by searching under Modes, so the dice node must sit inside Modes; every dice_0 to
        /// dice_5 event targets its state machine.
        /// </summary>
        protected Node _dice;

        public Node Dice
        {
            get { return _dice; }
        }


        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        public readonly string DiceName = "dice";
        /// <summary>
        /// Equals the length of Dice0Collection, 8.
        /// </summary>
        public readonly int Dice0Count = 8;

        /// <summary>
        /// Entries are not in numeric order, so a position is not a face value: index 2 holds "2"
        /// but index 4 holds "1" and index 7 holds "0". Look a value up by content, not by
        /// position.
        /// </summary>
        public static readonly string[] Dice0Collection =
        {
            "hide",
            "empty",
            "2",
            "3",
            "1",
            "4",
            "5",
            "0"
        };

        /// <summary>
        /// Applying this format to a Dice0Collection entry gives a state string, e.g. "dice_{0}"
        /// with "3" gives "dice_3", equal to Dice3State; with "hide" it gives DiceHideState.
        /// </summary>
        public readonly string DiceFormat = "dice_{0}";
        public readonly int DiceRoll0Count = 3;

        /// <summary>
        /// Equals DiceRoll0Count, 3; each entry with DiceRollFormat gives a roll state, e.g.
        /// "static" gives "dice_roll_static".
        /// </summary>
        public static readonly string[] DiceRoll0Collection =
        {
            "1",
            "0",
            "static"
        };

        /// <summary>
        /// Shares the "dice_" prefix with DiceFormat, so "dice_roll_0" and "dice_0" differ only by
        /// "roll_"; the roll states are sent to Modes, the face states to the dice node.
        /// </summary>
        public readonly string DiceRollFormat = "dice_roll_{0}";
        public readonly string DiceRoll1State = "dice_roll_1";
        public readonly string DiceRoll0State = "dice_roll_0";
        public readonly string DiceRollStaticState = "dice_roll_static";
        public readonly string DiceHideState = "dice_hide";
        public readonly string DiceEmptyState = "dice_empty";
        public readonly string Dice2State = "dice_2";
        public readonly string Dice3State = "dice_3";
        public readonly string Dice1State = "dice_1";
        public readonly string Dice4State = "dice_4";
        public readonly string Dice5State = "dice_5";
        public readonly string Dice0State = "dice_0";

        /// <summary>
        /// The root's bounds are copied and the root is attached before InitializeComponent
        /// searches it; a missing node throws out of the constructor, so no half-built view is
        /// returned.
        /// </summary>
        public DiceRollDiceRollViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Nothing is subscribed here, so a change to this lookup needs no matching cleanup step.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _dice = _modes.BfSearch<Node>("dice");
            if (_dice == null) throw new ViewVerificationException("Can not find field _dice");
        }

        public void Modes_dice_roll_1()
        {
            Log.Info("Sending event Modes dice_roll_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_1")));
        }

		/// <summary>
		/// Unlike Modes_dice_roll_1, which queues the send through MarshalAsync, this uses Marshal
		/// when marshal is true; with false it sends directly and writes no log line.
		/// </summary>
		public void Modes_dice_roll_1_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event Modes dice_roll_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_1")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_1"));
		    }
		}

        public void Modes_dice_roll_0()
        {
            Log.Info("Sending event Modes dice_roll_0");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_0")));
        }

		public void Modes_dice_roll_0_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event Modes dice_roll_0");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_0")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_0"));
		    }
		}

        public void Modes_dice_roll_static()
        {
            Log.Info("Sending event Modes dice_roll_static");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_static")));
        }

		public void Modes_dice_roll_static_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event Modes dice_roll_static");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_static")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_roll_static"));
		    }
		}

        /// <summary>
        /// Although named for the dice, this hide event and dice_empty go to the Modes state
        /// machine, not to the dice node's.
        /// </summary>
        public void Modes_dice_hide()
        {
            Log.Info("Sending event Modes dice_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_hide")));
        }

		public void Modes_dice_hide_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event Modes dice_hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_hide")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_hide"));
		    }
		}

        public void Modes_dice_empty()
        {
            Log.Info("Sending event Modes dice_empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_empty")));
        }

		public void Modes_dice_empty_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event Modes dice_empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_empty")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("dice_empty"));
		    }
		}

        /// <summary>
        /// Sends the face event to the dice node; the faces are reached only through the separate
        /// methods for 0 to 5, and no method takes a number.
        /// </summary>
        public void dice_dice_2()
        {
            Log.Info("Sending event dice dice_2");
            ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_2")));
        }

		public void dice_dice_2_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event dice dice_2");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_2")));
		    }
		    else
		    {
		        _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_2"));
		    }
		}

        public void dice_dice_3()
        {
            Log.Info("Sending event dice dice_3");
            ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_3")));
        }

		public void dice_dice_3_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event dice dice_3");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_3")));
		    }
		    else
		    {
		        _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_3"));
		    }
		}

        public void dice_dice_1()
        {
            Log.Info("Sending event dice dice_1");
            ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_1")));
        }

		public void dice_dice_1_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event dice dice_1");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_1")));
		    }
		    else
		    {
		        _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_1"));
		    }
		}

        public void dice_dice_4()
        {
            Log.Info("Sending event dice dice_4");
            ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_4")));
        }

		public void dice_dice_4_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event dice dice_4");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_4")));
		    }
		    else
		    {
		        _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_4"));
		    }
		}

        public void dice_dice_5()
        {
            Log.Info("Sending event dice dice_5");
            ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_5")));
        }

		public void dice_dice_5_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event dice dice_5");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_5")));
		    }
		    else
		    {
		        _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_5"));
		    }
		}

        /// <summary>
        /// Index 7 of Dice0Collection, the last entry, although its value is the lowest face.
        /// </summary>
        public void dice_dice_0()
        {
            Log.Info("Sending event dice dice_0");
            ContextMarshaller.MarshalAsync(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_0")));
        }

		/// <summary>
		/// Same pattern as the other _Sync methods: marshal true goes through Marshal with a log
		/// line, and false sends to the dice node on the calling thread.
		/// </summary>
		public void dice_dice_0_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
				Log.Info("Sending event dice dice_0");
				ContextMarshaller.Marshal(Game, () => _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_0")));
		    }
		    else
		    {
		        _dice.StateMachine.SendEvent(new ParamEvent<string>("dice_0"));
		    }
		}
        /// <summary>
        /// Static, so it is set up before any constructor runs and can be used from the constructor
        /// despite being declared last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceRollDiceRollViewBase");
    }
}
