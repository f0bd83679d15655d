/*
 * Wraps a loaded scene node as a view and resolves a fixed chain of named child nodes once, while
 * the object is built. It also exposes methods that send named events to the state machines of two
 * of those nodes. The constructor adopts the given root as a child and copies its bounding
 * rectangle. It throws ViewVerificationException if any node in the chain Modes, yetiProgressBar,
 * collectProgressStates, progressItemHolder cannot be found from the node before it. Each event
 * has a pair of methods: one hands the send to ContextMarshaller.MarshalAsync, and the other uses
 * ContextMarshaller.Marshal or, when its flag is false, sends directly on the calling thread. The
 * string constants mirror the event names and the node names used by the lookups.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features;
using Facebook.Common;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// Base class for DiceYetimainPageYetiView
    /// </summary>

    public class DiceYetimainPageYetiViewBase : Node
    {
        /// <summary>
        /// Values that fill CollectProgressFormat: "anim" gives "collectProgress_anim" and
        /// "default" gives "collectProgress_default", which are the values of
        /// CollectProgressAnimState and CollectProgressDefaultState. Its length of 2 matches
        /// CollectProgress0Count. Because it is static readonly, the array reference is fixed but
        /// its elements can still be reassigned by other code.
        /// </summary>
        public static readonly string[] CollectProgress0Collection = { "anim", "default" };

        /// <summary>
        /// Set from the constructor's argument in InitializeComponent and not reassigned in this
        /// class. It is the same node the constructor adds as a child, so SceneRoot and the child
        /// list refer to one object.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// The root is taken as passed in and is never looked up by name, so nothing here checks
        /// this name against it.
        /// </summary>
        public readonly string SceneRootName = "Root";
        protected Node _modes;
        public Node Modes { get { return _modes; } }

        /// <summary>
        /// The lookups in InitializeComponent use their own string literals, not these Name fields.
        /// Renaming a node in the scene therefore means editing both the literal and the matching
        /// field to keep them in step.
        /// </summary>
        public readonly string ModesName = "Modes";
        /// <summary>
        /// Resolved with BfSearch&lt;ProgressBarNode&gt;, so it is typed as a progress bar, unlike
        /// the other resolved nodes, which are plain Node. A null result from that search raises
        /// ViewVerificationException.
        /// </summary>
        protected ProgressBarNode _yetiProgressBar;
        public ProgressBarNode YetiProgressBar { get { return _yetiProgressBar; } }

        public readonly string YetiProgressBarName = "yetiProgressBar";
        protected Node _collectProgressStates;
        public Node CollectProgressStates { get { return _collectProgressStates; } }

        public readonly string CollectProgressStatesName = "collectProgressStates";
        /// <summary>
        /// Last node of the chain, searched from collectProgressStates. No event method here
        /// targets it; it is only resolved and exposed.
        /// </summary>
        protected Node _progressItemHolder;
        public Node ProgressItemHolder { get { return _progressItemHolder; } }

        public readonly string ProgressItemHolderName = "progressItemHolder";
        /// <summary>
        /// Each count equals the number of distinct values that one placeholder of the format that
        /// follows it takes across the state constants below. Here 2 is also the length of
        /// CollectProgress0Collection.
        /// </summary>
        public readonly int CollectProgress0Count = 2;
        public readonly string CollectProgressFormat = "collectProgress_{0}";
        /// <summary>
        /// Both placeholders of "round_{0}_to_{1}" run over 1 to 5, because the five transitions
        /// are 1_to_2, 2_to_3, 3_to_4, 4_to_5 and 5_to_1. For example, string.Format(RoundToFormat,
        /// 5, 1) gives "round_5_to_1", the value of Round5To1State.
        /// </summary>
        public readonly int RoundTo0Count = 5;
        public readonly int RoundTo1Count = 5;
        public readonly string RoundToFormat = "round_{0}_to_{1}";
        /// <summary>
        /// The first placeholder takes rounds 1 to 5 and the second takes idle indexes 1 to 4. Only
        /// round 4 reaches idle 4, so not every combination exists: there are 16 idle states, not 5
        /// times 4, which would be 20.
        /// </summary>
        public readonly int RoundIdle0Count = 5;
        public readonly int RoundIdle1Count = 4;
        public readonly string RoundIdleFormat = "round_{0}_idle_{1}";
        /// <summary>
        /// Rounds 1 to 5 each have one win state; for example, string.Format(RoundWinFormat, 3)
        /// gives "round_3_win".
        /// </summary>
        public readonly int RoundWin0Count = 5;
        public readonly string RoundWinFormat = "round_{0}_win";

        /// <summary>
        /// One constant for each event the methods below send, declared in the same order as those
        /// methods. Each value is the same string the matching method passes as a literal to
        /// ParamEvent, so a constant and its method must be changed together.
        /// </summary>
        public readonly string Round5To1State = "round_5_to_1";
        public readonly string Round2Idle3State = "round_2_idle_3";
        public readonly string Round2Idle2State = "round_2_idle_2";
        public readonly string Round2Idle1State = "round_2_idle_1";
        public readonly string Round1To2State = "round_1_to_2";
        public readonly string Round4To5State = "round_4_to_5";
        public readonly string Round5Idle2State = "round_5_idle_2";
        public readonly string Round3Idle1State = "round_3_idle_1";
        public readonly string Round3Idle2State = "round_3_idle_2";
        public readonly string Round3Idle3State = "round_3_idle_3";
        public readonly string Round2To3State = "round_2_to_3";
        public readonly string Round1Idle2State = "round_1_idle_2";
        public readonly string Round1Idle3State = "round_1_idle_3";
        public readonly string Round1Idle1State = "round_1_idle_1";
        public readonly string Round3To4State = "round_3_to_4";
        public readonly string Round3WinState = "round_3_win";
        public readonly string Round5Idle3State = "round_5_idle_3";
        public readonly string Round5Idle1State = "round_5_idle_1";
        public readonly string Round4Idle4State = "round_4_idle_4";
        public readonly string Round4Idle1State = "round_4_idle_1";
        public readonly string Round4Idle3State = "round_4_idle_3";
        public readonly string Round4Idle2State = "round_4_idle_2";
        public readonly string Round2WinState = "round_2_win";
        public readonly string Round5WinState = "round_5_win";
        public readonly string Round4WinState = "round_4_win";
        public readonly string Round1WinState = "round_1_win";
        /// <summary>
        /// Fits none of the three round formats, so it can be reached only through this constant or
        /// Modes_round_empty.
        /// </summary>
        public readonly string RoundEmptyState = "round_empty";
        /// <summary>
        /// The three collectProgress events go to the collectProgressStates state machine, not to
        /// Modes. Only anim and default can be built from CollectProgressFormat and
        /// CollectProgress0Collection; double_anim exists only as this constant.
        /// </summary>
        public readonly string CollectProgressDoubleAnimState = "collectProgress_double_anim";
        public readonly string CollectProgressAnimState = "collectProgress_anim";
        public readonly string CollectProgressDefaultState = "collectProgress_default";
        /// <summary>
        /// Static, so every instance shares one logger. The constructor and lifecycle steps log at
        /// Trace level, and the event sends log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceYetimainPageYetiViewBase");

        /// <summary>
        /// Passes the root's Game and ContentManager to the base Node, so this view shares them
        /// with the wrapped scene. The ContextMarshaller calls below use that same Game. If
        /// InitializeComponent throws, the exception leaves the constructor and no view is
        /// returned. AddChild runs before the lookups, so root is already attached to the object
        /// being built when a lookup fails.
        /// </summary>
        public DiceYetimainPageYetiViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's rectangle so this wrapper covers the same area as the scene it
            // wraps.
            this.BoundingRect = root.BoundingRect;
            // Makes the scene a child of this view. The lookups that follow search from root
            // itself, not from this node.
            this.AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a Trace entry before deferring to the base Node lifecycle.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: a Trace entry, then the base teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves each node by searching from the one found before it, so the order matters:
        /// Modes from root, yetiProgressBar from Modes, collectProgressStates from yetiProgressBar,
        /// then progressItemHolder from collectProgressStates. Each null result throws
        /// ViewVerificationException naming the field and skips the later steps. After success all
        /// four fields are non-null, so the event methods can dereference _modes and
        /// _collectProgressStates without checks. For example, if the search from Modes returns
        /// null, construction fails with "Can not find field _yetiProgressBar".
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            this._modes = this._root.BfSearch<Node>("Modes");
            if (this._modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            this._yetiProgressBar = this._modes.BfSearch<ProgressBarNode>("yetiProgressBar");
            if (this._yetiProgressBar == null)
                throw new ViewVerificationException("Can not find field _yetiProgressBar");
            this._collectProgressStates = this._yetiProgressBar.BfSearch<Node>("collectProgressStates");
            if (this._collectProgressStates == null)
                throw new ViewVerificationException("Can not find field _collectProgressStates");
            this._progressItemHolder = this._collectProgressStates.BfSearch<Node>("progressItemHolder");
            if (this._progressItemHolder == null)
                throw new ViewVerificationException("Can not find field _progressItemHolder");
        }

        /// <summary>
        /// Hands the send to ContextMarshaller.MarshalAsync with this view's Game. The Info line is
        /// written before the lambda is handed over. The lambda reads _modes when it runs, not when
        /// it is passed, and builds a new ParamEvent carrying the event name each time.
        /// </summary>
        public void Modes_round_5_to_1()
        {
            Log.Info("Sending event Modes round_5_to_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_to_1")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal and is logged. With
        /// marshal false, SendEvent runs directly on the calling thread, so passing false skips
        /// both the marshalling and the Info entry.
        /// </summary>
        public void Modes_round_5_to_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_5_to_1");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_to_1")));
            }
            else
            {
                // Called directly, so any exception from SendEvent reaches the caller of this
                // method.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_to_1"));
            }
        }


        /// <summary>
        /// Sends round_2_idle_3, the value string.Format(RoundIdleFormat, 2, 3) would give. Like
        /// every Modes method, it targets only the Modes state machine.
        /// </summary>
        public void Modes_round_2_idle_3()
        {
            Log.Info("Sending event Modes round_2_idle_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_3")));
        }

        /// <summary>
        /// Called with no argument, marshal defaults to true, so a bare call goes through
        /// ContextMarshaller.Marshal rather than MarshalAsync.
        /// </summary>
        public void Modes_round_2_idle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_2_idle_3");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_3"));
            }
        }


        public void Modes_round_2_idle_2()
        {
            Log.Info("Sending event Modes round_2_idle_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_2")));
        }

        public void Modes_round_2_idle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_2_idle_2");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_2"));
            }
        }


        public void Modes_round_2_idle_1()
        {
            Log.Info("Sending event Modes round_2_idle_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_1")));
        }

        public void Modes_round_2_idle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_2_idle_1");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_idle_1"));
            }
        }


        /// <summary>
        /// The step-up transitions 1_to_2, 2_to_3, 3_to_4 and 4_to_5 each have their own pair.
        /// Together with round_5_to_1, they link rounds 1 to 5 in a loop.
        /// </summary>
        public void Modes_round_1_to_2()
        {
            Log.Info("Sending event Modes round_1_to_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_to_2")));
        }

        public void Modes_round_1_to_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_1_to_2");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_to_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_to_2"));
            }
        }


        public void Modes_round_4_to_5()
        {
            Log.Info("Sending event Modes round_4_to_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_to_5")));
        }

        public void Modes_round_4_to_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_4_to_5");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_to_5")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_to_5"));
            }
        }


        public void Modes_round_5_idle_2()
        {
            Log.Info("Sending event Modes round_5_idle_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_2")));
        }

        public void Modes_round_5_idle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_5_idle_2");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_2"));
            }
        }


        public void Modes_round_3_idle_1()
        {
            Log.Info("Sending event Modes round_3_idle_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_1")));
        }

        public void Modes_round_3_idle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_3_idle_1");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_1"));
            }
        }


        public void Modes_round_3_idle_2()
        {
            Log.Info("Sending event Modes round_3_idle_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_2")));
        }

        public void Modes_round_3_idle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_3_idle_2");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_2"));
            }
        }


        public void Modes_round_3_idle_3()
        {
            Log.Info("Sending event Modes round_3_idle_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_3")));
        }

        public void Modes_round_3_idle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_3_idle_3");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_idle_3"));
            }
        }


        public void Modes_round_2_to_3()
        {
            Log.Info("Sending event Modes round_2_to_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_to_3")));
        }

        public void Modes_round_2_to_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_2_to_3");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_to_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_to_3"));
            }
        }


        public void Modes_round_1_idle_2()
        {
            Log.Info("Sending event Modes round_1_idle_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_2")));
        }

        public void Modes_round_1_idle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_1_idle_2");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_2"));
            }
        }


        public void Modes_round_1_idle_3()
        {
            Log.Info("Sending event Modes round_1_idle_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_3")));
        }

        public void Modes_round_1_idle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_1_idle_3");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_3"));
            }
        }


        /// <summary>
        /// Same pattern as the other Modes pairs; only the event string differs.
        /// </summary>
        public void Modes_round_1_idle_1()
        {
            Log.Info("Sending event Modes round_1_idle_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_1")));
        }

        public void Modes_round_1_idle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_1_idle_1");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_idle_1"));
            }
        }


        public void Modes_round_3_to_4()
        {
            Log.Info("Sending event Modes round_3_to_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_to_4")));
        }

        public void Modes_round_3_to_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_3_to_4");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_to_4")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_to_4"));
            }
        }


        public void Modes_round_3_win()
        {
            Log.Info("Sending event Modes round_3_win");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_win")));
        }

        public void Modes_round_3_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_3_win");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_win")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_3_win"));
            }
        }


        public void Modes_round_5_idle_3()
        {
            Log.Info("Sending event Modes round_5_idle_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_3")));
        }

        public void Modes_round_5_idle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_5_idle_3");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_3"));
            }
        }


        public void Modes_round_5_idle_1()
        {
            Log.Info("Sending event Modes round_5_idle_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_1")));
        }

        public void Modes_round_5_idle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_5_idle_1");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_idle_1"));
            }
        }


        /// <summary>
        /// The only idle event with second index 4, which is why RoundIdle1Count is 4 rather than
        /// 3.
        /// </summary>
        public void Modes_round_4_idle_4()
        {
            Log.Info("Sending event Modes round_4_idle_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_4")));
        }

        public void Modes_round_4_idle_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_4_idle_4");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_4")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_4"));
            }
        }


        public void Modes_round_4_idle_1()
        {
            Log.Info("Sending event Modes round_4_idle_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_1")));
        }

        public void Modes_round_4_idle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_4_idle_1");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_1"));
            }
        }


        public void Modes_round_4_idle_3()
        {
            Log.Info("Sending event Modes round_4_idle_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_3")));
        }

        public void Modes_round_4_idle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_4_idle_3");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_3"));
            }
        }


        public void Modes_round_4_idle_2()
        {
            Log.Info("Sending event Modes round_4_idle_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_2")));
        }

        public void Modes_round_4_idle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_4_idle_2");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_idle_2"));
            }
        }


        /// <summary>
        /// The five win events are declared for rounds 3, 2, 5, 4 and 1 in that order; declaration
        /// order has no effect on which event each method sends.
        /// </summary>
        public void Modes_round_2_win()
        {
            Log.Info("Sending event Modes round_2_win");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_win")));
        }

        public void Modes_round_2_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_2_win");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_win")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_2_win"));
            }
        }


        public void Modes_round_5_win()
        {
            Log.Info("Sending event Modes round_5_win");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_win")));
        }

        public void Modes_round_5_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_5_win");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_win")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_5_win"));
            }
        }


        public void Modes_round_4_win()
        {
            Log.Info("Sending event Modes round_4_win");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_win")));
        }

        public void Modes_round_4_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_4_win");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_win")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_4_win"));
            }
        }


        public void Modes_round_1_win()
        {
            Log.Info("Sending event Modes round_1_win");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_win")));
        }

        public void Modes_round_1_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_1_win");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_win")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_1_win"));
            }
        }


        /// <summary>
        /// Sends the one Modes event outside the round formats; otherwise it works like every other
        /// Modes pair.
        /// </summary>
        public void Modes_round_empty()
        {
            Log.Info("Sending event Modes round_empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_empty")));
        }

        public void Modes_round_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes round_empty");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("round_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("round_empty"));
            }
        }


        /// <summary>
        /// Targets _collectProgressStates, found from yetiProgressBar, instead of _modes. The log
        /// text names collectProgressStates, so sends to the two state machines can be told apart
        /// in the Info output.
        /// </summary>
        public void collectProgressStates_collectProgress_double_anim()
        {
            Log.Info("Sending event collectProgressStates collectProgress_double_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_double_anim")));
        }

        /// <summary>
        /// Relies on construction having resolved _collectProgressStates. The false path calls it
        /// directly, with no marshalling and no log entry.
        /// </summary>
        public void collectProgressStates_collectProgress_double_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectProgressStates collectProgress_double_anim");
                ContextMarshaller.Marshal(this.Game, () => _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_double_anim")));
            }
            else
            {
                _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_double_anim"));
            }
        }


        public void collectProgressStates_collectProgress_anim()
        {
            Log.Info("Sending event collectProgressStates collectProgress_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_anim")));
        }

        public void collectProgressStates_collectProgress_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectProgressStates collectProgress_anim");
                ContextMarshaller.Marshal(this.Game, () => _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_anim")));
            }
            else
            {
                _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_anim"));
            }
        }


        /// <summary>
        /// Sends the event that string.Format(CollectProgressFormat, CollectProgress0Collection[1])
        /// produces; the anim pair above corresponds to index 0.
        /// </summary>
        public void collectProgressStates_collectProgress_default()
        {
            Log.Info("Sending event collectProgressStates collectProgress_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_default")));
        }

        /// <summary>
        /// Follows the same marshal rule as the other _Sync methods. With false, SendEvent on
        /// collectProgressStates is called before this method returns.
        /// </summary>
        public void collectProgressStates_collectProgress_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectProgressStates collectProgress_default");
                ContextMarshaller.Marshal(this.Game, () => _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_default")));
            }
            else
            {
                _collectProgressStates.StateMachine.SendEvent(new ParamEvent<string>("collectProgress_default"));
            }
        }

    }
}
