/*
 * Wraps a loaded scene subtree for a nine-cell card view and gives typed access to the nodes
 * inside it. The constructor adopts the given root as a child, copies its bounds, and then
 * resolves named descendants by breadth-first search. It throws ViewVerificationException at the
 * first missing node, so a constructed instance always has every field set. The event methods send
 * string-named events ("hide", "show", "cell_anim", "cell_default") to the state machine of either
 * the Modes node or one cell node. Plain versions queue the send through
 * ContextMarshaller.MarshalAsync. The _Sync versions use ContextMarshaller.Marshal, or send
 * directly on the calling thread when marshal is false.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// Feature base view class
    /// </summary>
    public class ScratchCardFeatureItemscard_2ViewBase : Node
    {
        

        /// <summary>
        /// The node passed to the constructor. Every other field is found somewhere beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by searching the whole root subtree for "Modes". All later lookups start from this
        /// node, so every other named node must sit inside the Modes subtree.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Searched under Modes as a RenderTargetOutputNode named "renderT".
        /// </summary>
        protected RenderTargetOutputNode _renderT;
        /// <summary>
        /// Each cell is a group of three fields. The cell node is searched under Modes, and its
        /// "scratchProgress" and "cellHolder" are searched within that cell only. The nine cells
        /// can therefore reuse the same child names and still resolve to different nodes. Fields,
        /// lookups and event methods all follow the cell order 0, 3, 1, 6, 4, 2, 7, 5, 8.
        /// </summary>
        protected Node _cell_0;
        /// <summary>
        /// Progress bar belonging to cell_0, found by name inside cell_0.
        /// </summary>
        protected ProgressBarNode _cell_0scratchProgress;
        protected Node _cell_0cellHolder;
        /// <summary>
        /// Cell 3 group, resolved the same way as cell 0.
        /// </summary>
        protected Node _cell_3;
        protected ProgressBarNode _cell_3scratchProgress;
        protected Node _cell_3cellHolder;
        /// <summary>
        /// Cell 1 group, resolved the same way as cell 0.
        /// </summary>
        protected Node _cell_1;
        protected ProgressBarNode _cell_1scratchProgress;
        protected Node _cell_1cellHolder;
        /// <summary>
        /// Cell 6 group, resolved the same way as cell 0.
        /// </summary>
        protected Node _cell_6;
        protected ProgressBarNode _cell_6scratchProgress;
        protected Node _cell_6cellHolder;
        /// <summary>
        /// Cell 4 group, resolved the same way as cell 0.
        /// </summary>
        protected Node _cell_4;
        protected ProgressBarNode _cell_4scratchProgress;
        protected Node _cell_4cellHolder;
        /// <summary>
        /// Cell 2 group, resolved the same way as cell 0.
        /// </summary>
        protected Node _cell_2;
        protected ProgressBarNode _cell_2scratchProgress;
        protected Node _cell_2cellHolder;
        /// <summary>
        /// Cell 7 group, resolved the same way as cell 0.
        /// </summary>
        protected Node _cell_7;
        protected ProgressBarNode _cell_7scratchProgress;
        protected Node _cell_7cellHolder;
        /// <summary>
        /// Cell 5 group, resolved the same way as cell 0.
        /// </summary>
        protected Node _cell_5;
        protected ProgressBarNode _cell_5scratchProgress;
        protected Node _cell_5cellHolder;
        /// <summary>
        /// Cell 8 group, resolved the same way as cell 0.
        /// </summary>
        protected Node _cell_8;
        protected ProgressBarNode _cell_8scratchProgress;
        protected Node _cell_8cellHolder;
        /// <summary>
        /// Resolved last, searched under Modes by the name "cardArea".
        /// </summary>
        protected Node _cardArea;

        /// <summary>
        /// Read-only accessors over the resolved fields. Once the constructor has returned, none of
        /// them is null unless a subclass reassigns the protected field.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
public Pulse.Scene.Node Modes { get { return _modes; } }
public Pulse.Scene.RenderTargetOutputNode RenderT { get { return _renderT; } }
/// <summary>
/// Cell accessors expose each cell node with its progress bar and holder. Callers can drive the
/// progress bar or attach content under the holder without searching the tree again.
/// </summary>
public Pulse.Scene.Node Cell_0 { get { return _cell_0; } }
public Pulse.Scene.ProgressBarNode Cell_0scratchProgress { get { return _cell_0scratchProgress; } }
public Pulse.Scene.Node Cell_0cellHolder { get { return _cell_0cellHolder; } }
public Pulse.Scene.Node Cell_3 { get { return _cell_3; } }
public Pulse.Scene.ProgressBarNode Cell_3scratchProgress { get { return _cell_3scratchProgress; } }
public Pulse.Scene.Node Cell_3cellHolder { get { return _cell_3cellHolder; } }
public Pulse.Scene.Node Cell_1 { get { return _cell_1; } }
public Pulse.Scene.ProgressBarNode Cell_1scratchProgress { get { return _cell_1scratchProgress; } }
public Pulse.Scene.Node Cell_1cellHolder { get { return _cell_1cellHolder; } }
public Pulse.Scene.Node Cell_6 { get { return _cell_6; } }
public Pulse.Scene.ProgressBarNode Cell_6scratchProgress { get { return _cell_6scratchProgress; } }
public Pulse.Scene.Node Cell_6cellHolder { get { return _cell_6cellHolder; } }
public Pulse.Scene.Node Cell_4 { get { return _cell_4; } }
public Pulse.Scene.ProgressBarNode Cell_4scratchProgress { get { return _cell_4scratchProgress; } }
public Pulse.Scene.Node Cell_4cellHolder { get { return _cell_4cellHolder; } }
public Pulse.Scene.Node Cell_2 { get { return _cell_2; } }
public Pulse.Scene.ProgressBarNode Cell_2scratchProgress { get { return _cell_2scratchProgress; } }
public Pulse.Scene.Node Cell_2cellHolder { get { return _cell_2cellHolder; } }
public Pulse.Scene.Node Cell_7 { get { return _cell_7; } }
public Pulse.Scene.ProgressBarNode Cell_7scratchProgress { get { return _cell_7scratchProgress; } }
public Pulse.Scene.Node Cell_7cellHolder { get { return _cell_7cellHolder; } }
public Pulse.Scene.Node Cell_5 { get { return _cell_5; } }
public Pulse.Scene.ProgressBarNode Cell_5scratchProgress { get { return _cell_5scratchProgress; } }
public Pulse.Scene.Node Cell_5cellHolder { get { return _cell_5cellHolder; } }
public Pulse.Scene.Node Cell_8 { get { return _cell_8; } }
public Pulse.Scene.ProgressBarNode Cell_8scratchProgress { get { return _cell_8scratchProgress; } }
public Pulse.Scene.Node Cell_8cellHolder { get { return _cell_8cellHolder; } }
/// <summary>
/// Card area accessor, the last of the resolved nodes.
/// </summary>
public Pulse.Scene.Node CardArea { get { return _cardArea; } }

        
        /// <summary>
        /// One static logger shared by every instance of this view. Lifecycle hooks log at trace
        /// level and event methods log at info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardFeatureItemscard_2ViewBase");

        /// <summary>
        /// Base view constructor
        /// <param name="root">Root node</param>
        /// </summary>
        public ScratchCardFeatureItemscard_2ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The base constructor receives the root's Game and ContentManager, so the wrapper
            // runs in the same game context as the scene it wraps.
            Log.Trace("Constructor");
            
            // Copies the root's bounding rectangle so this wrapper reports the same extent as the
            // content it contains.
            BoundingRect = root.BoundingRect;
            // Attaches the supplied scene as the only child added here, making it part of this
            // node's tree before any lookups run.
            AddChild(root);
            
            // Resolves and verifies all named nodes. An exception here propagates out of the
            // constructor, so no instance is returned.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry before deferring to the base initialization. A subclass
        /// overriding it can call this to keep both.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: logs, then defers to the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Every lookup is a typed BfSearch followed by a null check. The first failure throws with
        /// the field's name in the message, and the fields after it stay unassigned. A cell's
        /// children are searched only after that cell's own check passes, so the null check on the
        /// cell guards the searches that follow it.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _renderT = _modes.BfSearch<RenderTargetOutputNode>("renderT");
            if (_renderT == null) throw new ViewVerificationException("Can not find field _renderT");
            _cell_0 = _modes.BfSearch<Node>("cell_0");
            if (_cell_0 == null) throw new ViewVerificationException("Can not find field _cell_0");
            _cell_0scratchProgress = _cell_0.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_0scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_0scratchProgress");
            _cell_0cellHolder = _cell_0.BfSearch<Node>("cellHolder");
            if (_cell_0cellHolder == null) throw new ViewVerificationException("Can not find field _cell_0cellHolder");
            _cell_3 = _modes.BfSearch<Node>("cell_3");
            if (_cell_3 == null) throw new ViewVerificationException("Can not find field _cell_3");
            _cell_3scratchProgress = _cell_3.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_3scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_3scratchProgress");
            _cell_3cellHolder = _cell_3.BfSearch<Node>("cellHolder");
            if (_cell_3cellHolder == null) throw new ViewVerificationException("Can not find field _cell_3cellHolder");
            _cell_1 = _modes.BfSearch<Node>("cell_1");
            if (_cell_1 == null) throw new ViewVerificationException("Can not find field _cell_1");
            _cell_1scratchProgress = _cell_1.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_1scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_1scratchProgress");
            _cell_1cellHolder = _cell_1.BfSearch<Node>("cellHolder");
            if (_cell_1cellHolder == null) throw new ViewVerificationException("Can not find field _cell_1cellHolder");
            _cell_6 = _modes.BfSearch<Node>("cell_6");
            if (_cell_6 == null) throw new ViewVerificationException("Can not find field _cell_6");
            _cell_6scratchProgress = _cell_6.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_6scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_6scratchProgress");
            _cell_6cellHolder = _cell_6.BfSearch<Node>("cellHolder");
            if (_cell_6cellHolder == null) throw new ViewVerificationException("Can not find field _cell_6cellHolder");
            _cell_4 = _modes.BfSearch<Node>("cell_4");
            if (_cell_4 == null) throw new ViewVerificationException("Can not find field _cell_4");
            _cell_4scratchProgress = _cell_4.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_4scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_4scratchProgress");
            _cell_4cellHolder = _cell_4.BfSearch<Node>("cellHolder");
            if (_cell_4cellHolder == null) throw new ViewVerificationException("Can not find field _cell_4cellHolder");
            _cell_2 = _modes.BfSearch<Node>("cell_2");
            if (_cell_2 == null) throw new ViewVerificationException("Can not find field _cell_2");
            _cell_2scratchProgress = _cell_2.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_2scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_2scratchProgress");
            _cell_2cellHolder = _cell_2.BfSearch<Node>("cellHolder");
            if (_cell_2cellHolder == null) throw new ViewVerificationException("Can not find field _cell_2cellHolder");
            _cell_7 = _modes.BfSearch<Node>("cell_7");
            if (_cell_7 == null) throw new ViewVerificationException("Can not find field _cell_7");
            _cell_7scratchProgress = _cell_7.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_7scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_7scratchProgress");
            _cell_7cellHolder = _cell_7.BfSearch<Node>("cellHolder");
            if (_cell_7cellHolder == null) throw new ViewVerificationException("Can not find field _cell_7cellHolder");
            _cell_5 = _modes.BfSearch<Node>("cell_5");
            if (_cell_5 == null) throw new ViewVerificationException("Can not find field _cell_5");
            _cell_5scratchProgress = _cell_5.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_5scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_5scratchProgress");
            _cell_5cellHolder = _cell_5.BfSearch<Node>("cellHolder");
            if (_cell_5cellHolder == null) throw new ViewVerificationException("Can not find field _cell_5cellHolder");
            _cell_8 = _modes.BfSearch<Node>("cell_8");
            if (_cell_8 == null) throw new ViewVerificationException("Can not find field _cell_8");
            _cell_8scratchProgress = _cell_8.BfSearch<ProgressBarNode>("scratchProgress");
            if (_cell_8scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_8scratchProgress");
            _cell_8cellHolder = _cell_8.BfSearch<Node>("cellHolder");
            if (_cell_8cellHolder == null) throw new ViewVerificationException("Can not find field _cell_8cellHolder");
            _cardArea = _modes.BfSearch<Node>("cardArea");
            if (_cardArea == null) throw new ViewVerificationException("Can not find field _cardArea");
        }

        /// <summary>
        /// Queues the "hide" event for the Modes state machine through MarshalAsync and returns
        /// without waiting for it to be handled. The log entry is written on the calling thread.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal rather than
        /// MarshalAsync. With marshal false, the event is sent on the current thread and nothing is
        /// logged.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Direct send with no marshalling. The caller must already be in a context where
                // touching the state machine is allowed.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
/// <summary>
/// Queues "show" for the Modes state machine, the counterpart of Modes_hide.
/// </summary>
public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Same two paths as Modes_hide_Sync, with the "show" event.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
/// <summary>
/// Sends "cell_anim" to cell_0's own state machine, not to the one on Modes. Only this cell
/// receives the event, so each cell is animated separately.
/// </summary>
public void cell_0_cell_anim()
        {
            Log.Info("Sending event cell_0 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        /// <summary>
        /// Same as cell_0_cell_anim when marshal is true, but uses Marshal. When marshal is false,
        /// the event goes straight to cell_0 without a log entry.
        /// </summary>
        public void cell_0_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_0's state machine, the counterpart of cell_anim.
/// </summary>
public void cell_0_cell_default()
        {
            Log.Info("Sending event cell_0 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        /// <summary>
        /// Sync variant of cell_0_cell_default, with the same marshal switch as the other _Sync
        /// methods.
        /// </summary>
        public void cell_0_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }
/// <summary>
/// The cell_3 pair starts here and targets only _cell_3's state machine. It is otherwise the same
/// as the cell_0 methods.
/// </summary>
public void cell_3_cell_anim()
        {
            Log.Info("Sending event cell_3 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_3_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_3 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_3.
/// </summary>
public void cell_3_cell_default()
        {
            Log.Info("Sending event cell_3 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_3_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_3 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }
/// <summary>
/// The cell_1 pair, sending "cell_anim" and "cell_default" to _cell_1 only.
/// </summary>
public void cell_1_cell_anim()
        {
            Log.Info("Sending event cell_1 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_1_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_1 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_1.
/// </summary>
public void cell_1_cell_default()
        {
            Log.Info("Sending event cell_1 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_1_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_1 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }
/// <summary>
/// The cell_6 pair, sending its events to _cell_6 only.
/// </summary>
public void cell_6_cell_anim()
        {
            Log.Info("Sending event cell_6 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_6_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_6 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_6.
/// </summary>
public void cell_6_cell_default()
        {
            Log.Info("Sending event cell_6 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_6_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_6 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }
/// <summary>
/// The cell_4 pair, sending its events to _cell_4 only.
/// </summary>
public void cell_4_cell_anim()
        {
            Log.Info("Sending event cell_4 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_4_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_4 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_4.
/// </summary>
public void cell_4_cell_default()
        {
            Log.Info("Sending event cell_4 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_4_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_4 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }
/// <summary>
/// The cell_2 pair, sending its events to _cell_2 only.
/// </summary>
public void cell_2_cell_anim()
        {
            Log.Info("Sending event cell_2 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_2_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_2 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_2.
/// </summary>
public void cell_2_cell_default()
        {
            Log.Info("Sending event cell_2 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_2_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_2 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }
/// <summary>
/// The cell_7 pair, sending its events to _cell_7 only.
/// </summary>
public void cell_7_cell_anim()
        {
            Log.Info("Sending event cell_7 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_7_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_7 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_7.
/// </summary>
public void cell_7_cell_default()
        {
            Log.Info("Sending event cell_7 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_7_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_7 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }
/// <summary>
/// The cell_5 pair, sending its events to _cell_5 only.
/// </summary>
public void cell_5_cell_anim()
        {
            Log.Info("Sending event cell_5 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_5_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_5 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_5.
/// </summary>
public void cell_5_cell_default()
        {
            Log.Info("Sending event cell_5 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_5_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_5 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }
/// <summary>
/// The cell_8 pair, the last one, sending its events to _cell_8 only.
/// </summary>
public void cell_8_cell_anim()
        {
            Log.Info("Sending event cell_8 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_8_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_8 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
                _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }
/// <summary>
/// Queues "cell_default" for cell_8.
/// </summary>
public void cell_8_cell_default()
        {
            Log.Info("Sending event cell_8 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_8_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_8 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
                // Unmarshalled send for the last cell, matching every other marshal-false branch.
                _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

    }
    


}
