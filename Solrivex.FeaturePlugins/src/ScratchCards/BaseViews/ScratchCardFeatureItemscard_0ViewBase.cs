/*
 * Wraps a loaded scratch-card scene in a Node that binds its named nodes once and exposes them,
 * along with methods that send string events to their state machines. The constructor copies the
 * root's bounds and adopts the root as a child. InitializeComponent then resolves Modes and,
 * inside it, renderT, cardArea and nine cells with their scratchProgress and cellHolder children,
 * throwing ViewVerificationException at the first name it cannot find. After that the sender
 * methods only read those fields: show and hide go to the Modes state machine, and cell_anim and
 * cell_default go to one cell's. Each sender has an async form and a _Sync form, whose marshal
 * flag chooses between a blocking hand-off through ContextMarshaller and a direct call.
 */
#region

using System;

using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Particles;

using MetroLog;

#endregion

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// View base over a scratch-card scene: a Modes node holding a render target, a card area and
    /// nine cells named cell_0 to cell_8, each with its own scratchProgress bar and cellHolder. The
    /// constructor adopts the given root as a child and binds every node up front, so once an
    /// instance exists all the properties below are non-null.
    /// </summary>
    public class ScratchCardFeatureItemscard_0ViewBase : Node
    {
        #region Properties

        /// <summary>
        /// The root passed to the constructor; it is also this node's only child added here.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Found by name from the root before anything else. Every other lookup searches inside it,
        /// and its state machine is the one that receives show and hide.
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Render-target output found inside Modes by the name renderT.
        /// </summary>
        public RenderTargetOutputNode RenderT { get { return _renderT; } }
        /// <summary>
        /// First cell node. Its state machine is the target of cell_0_cell_anim and
        /// cell_0_cell_default, and its bar and holder are looked for only inside its subtree.
        /// </summary>
        public Node Cell_0 { get { return _cell_0; } }
        /// <summary>
        /// Progress bar named scratchProgress, searched only inside cell_0, so each cell keeps its
        /// own bar even though all nine share that name.
        /// </summary>
        public ProgressBarNode Cell_0scratchProgress { get { return _cell_0scratchProgress; } }
        /// <summary>
        /// Holder named cellHolder, searched inside cell_0 in the same way; the other cells each
        /// get their own.
        /// </summary>
        public Node Cell_0cellHolder { get { return _cell_0cellHolder; } }
        /// <summary>
        /// The cell properties follow the order of the lookups in InitializeComponent, not the cell
        /// numbers. Each group of three is a cell, its scratchProgress and its cellHolder, bound
        /// the same way as cell_0.
        /// </summary>
        public Node Cell_3 { get { return _cell_3; } }
        public ProgressBarNode Cell_3scratchProgress { get { return _cell_3scratchProgress; } }
        public Node Cell_3cellHolder { get { return _cell_3cellHolder; } }
        public Node Cell_1 { get { return _cell_1; } }
        public ProgressBarNode Cell_1scratchProgress { get { return _cell_1scratchProgress; } }
        public Node Cell_1cellHolder { get { return _cell_1cellHolder; } }
        public Node Cell_6 { get { return _cell_6; } }
        public ProgressBarNode Cell_6scratchProgress { get { return _cell_6scratchProgress; } }
        public Node Cell_6cellHolder { get { return _cell_6cellHolder; } }
        public Node Cell_4 { get { return _cell_4; } }
        public ProgressBarNode Cell_4scratchProgress { get { return _cell_4scratchProgress; } }
        public Node Cell_4cellHolder { get { return _cell_4cellHolder; } }
        public Node Cell_2 { get { return _cell_2; } }
        public ProgressBarNode Cell_2scratchProgress { get { return _cell_2scratchProgress; } }
        public Node Cell_2cellHolder { get { return _cell_2cellHolder; } }
        public Node Cell_7 { get { return _cell_7; } }
        public ProgressBarNode Cell_7scratchProgress { get { return _cell_7scratchProgress; } }
        public Node Cell_7cellHolder { get { return _cell_7cellHolder; } }
        public Node Cell_5 { get { return _cell_5; } }
        public ProgressBarNode Cell_5scratchProgress { get { return _cell_5scratchProgress; } }
        public Node Cell_5cellHolder { get { return _cell_5cellHolder; } }
        public Node Cell_8 { get { return _cell_8; } }
        public ProgressBarNode Cell_8scratchProgress { get { return _cell_8scratchProgress; } }
        public Node Cell_8cellHolder { get { return _cell_8cellHolder; } }
        /// <summary>
        /// Looked up last, directly under Modes like the cells. No event sender in this class
        /// targets it, so it is only exposed for use.
        /// </summary>
        public Node CardArea { get { return _cardArea; } }
        #endregion
    	
        #region Constructor

        /// <summary>
        /// Takes its game and content manager from the root node, so root must not be null.
        /// BoundingRect is copied from the root before the root is added as a child, which keeps
        /// this node the same size as the scene it wraps.
        /// </summary>
        public ScratchCardFeatureItemscard_0ViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Runs after the base constructor has received root's game and content manager, so the
            // trace is written once the node exists but before any child is attached.
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            // From here on root sits in this node's tree, but the lookups below start from root
            // itself, not from this node.
            AddChild(root);
            
            // Runs last, after the root is attached; if a node is missing the constructor throws,
            // and the half-built view should not be used.
            InitializeComponent(root);
        }

        #endregion

    	#region Methods

        /// <summary>
        /// Adds only a trace line. base.OnInitialize must stay in the call so that whatever the
        /// base Node does on initialization still runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirror of OnInitialize: it traces, then hands over to the base Node unchanged.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves every named scene node once, at construction, so a scene that lacks one fails
        /// with a ViewVerificationException before any caller can reach a null field. Each check
        /// sits right after its lookup because later lookups search inside earlier results: a
        /// missing cell_N would otherwise turn into a NullReferenceException on the very next line
        /// instead of a message naming the field. The renderT node, the nine cells and cardArea are
        /// all searched under Modes, so Modes has to be found first.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _renderT = _modes.BfSearch<RenderTargetOutputNode>("renderT");
            if(_renderT == null) throw new ViewVerificationException("Can not find field _renderT");
            _cell_0 = _modes.BfSearch<Node>("cell_0");
            if(_cell_0 == null) throw new ViewVerificationException("Can not find field _cell_0");
            _cell_0scratchProgress = _cell_0.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_0scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_0scratchProgress");
            _cell_0cellHolder = _cell_0.BfSearch<Node>("cellHolder");
            if(_cell_0cellHolder == null) throw new ViewVerificationException("Can not find field _cell_0cellHolder");
            _cell_3 = _modes.BfSearch<Node>("cell_3");
            if(_cell_3 == null) throw new ViewVerificationException("Can not find field _cell_3");
            _cell_3scratchProgress = _cell_3.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_3scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_3scratchProgress");
            _cell_3cellHolder = _cell_3.BfSearch<Node>("cellHolder");
            if(_cell_3cellHolder == null) throw new ViewVerificationException("Can not find field _cell_3cellHolder");
            _cell_1 = _modes.BfSearch<Node>("cell_1");
            if(_cell_1 == null) throw new ViewVerificationException("Can not find field _cell_1");
            _cell_1scratchProgress = _cell_1.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_1scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_1scratchProgress");
            _cell_1cellHolder = _cell_1.BfSearch<Node>("cellHolder");
            if(_cell_1cellHolder == null) throw new ViewVerificationException("Can not find field _cell_1cellHolder");
            _cell_6 = _modes.BfSearch<Node>("cell_6");
            if(_cell_6 == null) throw new ViewVerificationException("Can not find field _cell_6");
            _cell_6scratchProgress = _cell_6.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_6scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_6scratchProgress");
            _cell_6cellHolder = _cell_6.BfSearch<Node>("cellHolder");
            if(_cell_6cellHolder == null) throw new ViewVerificationException("Can not find field _cell_6cellHolder");
            _cell_4 = _modes.BfSearch<Node>("cell_4");
            if(_cell_4 == null) throw new ViewVerificationException("Can not find field _cell_4");
            _cell_4scratchProgress = _cell_4.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_4scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_4scratchProgress");
            _cell_4cellHolder = _cell_4.BfSearch<Node>("cellHolder");
            if(_cell_4cellHolder == null) throw new ViewVerificationException("Can not find field _cell_4cellHolder");
            _cell_2 = _modes.BfSearch<Node>("cell_2");
            if(_cell_2 == null) throw new ViewVerificationException("Can not find field _cell_2");
            _cell_2scratchProgress = _cell_2.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_2scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_2scratchProgress");
            _cell_2cellHolder = _cell_2.BfSearch<Node>("cellHolder");
            if(_cell_2cellHolder == null) throw new ViewVerificationException("Can not find field _cell_2cellHolder");
            _cell_7 = _modes.BfSearch<Node>("cell_7");
            if(_cell_7 == null) throw new ViewVerificationException("Can not find field _cell_7");
            _cell_7scratchProgress = _cell_7.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_7scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_7scratchProgress");
            _cell_7cellHolder = _cell_7.BfSearch<Node>("cellHolder");
            if(_cell_7cellHolder == null) throw new ViewVerificationException("Can not find field _cell_7cellHolder");
            _cell_5 = _modes.BfSearch<Node>("cell_5");
            if(_cell_5 == null) throw new ViewVerificationException("Can not find field _cell_5");
            _cell_5scratchProgress = _cell_5.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_5scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_5scratchProgress");
            _cell_5cellHolder = _cell_5.BfSearch<Node>("cellHolder");
            if(_cell_5cellHolder == null) throw new ViewVerificationException("Can not find field _cell_5cellHolder");
            _cell_8 = _modes.BfSearch<Node>("cell_8");
            if(_cell_8 == null) throw new ViewVerificationException("Can not find field _cell_8");
            _cell_8scratchProgress = _cell_8.BfSearch<ProgressBarNode>("scratchProgress");
            if(_cell_8scratchProgress == null) throw new ViewVerificationException("Can not find field _cell_8scratchProgress");
            _cell_8cellHolder = _cell_8.BfSearch<Node>("cellHolder");
            if(_cell_8cellHolder == null) throw new ViewVerificationException("Can not find field _cell_8cellHolder");
            _cardArea = _modes.BfSearch<Node>("cardArea");
            if(_cardArea == null) throw new ViewVerificationException("Can not find field _cardArea");
        }
        
        /// <summary>
        /// Asks the Modes state machine to take the hide event. The lambda reads _modes when it
        /// runs, not when it is queued, so it uses whatever the field holds at that moment.
        /// </summary>
        public void Modes_hide()
        {
            // Logged on the calling thread before the hand-off, so this line records the request,
            // not the moment the state machine handles it.
            Log.Info("Sending event Modes hide");
            // Fire-and-forget: the event is queued to the game thread and this call returns
            // without waiting, so the hide transition may not have started when control comes
            // back.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));            
        }
        
        /// <summary>
        /// Blocking form of Modes_hide. With marshal true the caller waits until the game thread
        /// has handled the event. Pass false only when already running on the game thread; then the
        /// event is sent directly and nothing is logged.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // true is the default, so a plain Modes_hide_Sync() call logs and goes through
            // Marshal. Only an explicit false takes the direct branch.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // Same lambda as in Modes_hide. Only the ContextMarshaller entry point differs:
                // Marshal here instead of MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));            
            }
            else
            {
                // Called straight on the current thread with no marshalling. A new ParamEvent is
                // built for this send, as in every other sender.
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"));            
            }
        }
        
        /// <summary>
        /// Counterpart of Modes_hide for the show event. The event name is a plain string, so it
        /// has to match the name the Modes state machine expects, and the compiler cannot check it.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            // Queued without waiting, like Modes_hide; a show followed at once by a hide is
            // handled in the order the two were queued on the game thread.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));            
        }
        
        /// <summary>
        /// Blocking form of Modes_show, with the same marshal rule as Modes_hide_Sync: false means
        /// the caller is already on the game thread, sends directly and skips the log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // Same two branches as Modes_hide_Sync, with show in place of hide. Neither branch
            // checks the current state first, so sending show while already shown is passed on
            // unchanged.
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));            
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));            
            }
        }
        
        /// <summary>
        /// Each cell has four senders, for the cell_anim and cell_default events, each in an async
        /// and a _Sync form. Only the target cell's state machine receives the event, so animating
        /// one cell never touches the other eight.
        /// </summary>
        public void cell_0_cell_anim()
        {
            // The log line names both the cell and the event, so the log tells cells apart even
            // though all nine receive the same event strings.
            Log.Info("Sending event cell_0 cell_anim");
            // The lambda captures this and reads _cell_0 when it runs. The cell_anim string is
            // shared by every cell; only the target node differs.
            ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        /// <summary>
        /// Blocking cell_anim for cell_0. The marshal flag works as in Modes_hide_Sync.
        /// </summary>
        public void cell_0_cell_anim_Sync(bool marshal = true)
        {
            // Default true logs and blocks through Marshal. false skips both the log and
            // ContextMarshaller.
            if (marshal)
            {
                Log.Info("Sending event cell_0 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                // Direct branch: the state machine receives the event before this method returns,
                // on whatever thread called it.
                _cell_0.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        /// <summary>
        /// Sends cell_default to cell_0 through its state machine, queued for the game thread
        /// without waiting.
        /// </summary>
        public void cell_0_cell_default()
        {
            Log.Info("Sending event cell_0 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        /// <summary>
        /// Blocking cell_default for cell_0. With marshal true it logs and goes through
        /// ContextMarshaller.Marshal; with false it sends on the current thread with no log line.
        /// </summary>
        public void cell_0_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_0.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        
        /// <summary>
        /// cell_3's senders repeat cell_0's four methods with _cell_3 as the only target. The
        /// methods appear in the same cell order as the properties.
        /// </summary>
        public void cell_3_cell_anim()
        {
            Log.Info("Sending event cell_3 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        /// <summary>
        /// Blocking cell_anim for cell_3, with the same marshal branches as the cell_0 version.
        /// </summary>
        public void cell_3_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_3 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                _cell_3.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        public void cell_3_cell_default()
        {
            Log.Info("Sending event cell_3 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        /// <summary>
        /// Blocking cell_default for cell_3. Only the target field and the log text differ from
        /// cell_0_cell_default_Sync.
        /// </summary>
        public void cell_3_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_3 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_3.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        
        /// <summary>
        /// Async cell_anim for cell_1. The cell lookup already happened at construction, so nothing
        /// is searched by name here.
        /// </summary>
        public void cell_1_cell_anim()
        {
            Log.Info("Sending event cell_1 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        public void cell_1_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_1 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                _cell_1.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        public void cell_1_cell_default()
        {
            Log.Info("Sending event cell_1 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        /// <summary>
        /// Blocking cell_default for cell_1. The false branch makes no ContextMarshaller call at
        /// all.
        /// </summary>
        public void cell_1_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_1 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_1.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        
        /// <summary>
        /// Async cell_anim for cell_6. Calling it several times queues several events, because
        /// nothing here tracks whether an animation is already running.
        /// </summary>
        public void cell_6_cell_anim()
        {
            Log.Info("Sending event cell_6 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        /// <summary>
        /// Blocking cell_anim for cell_6, following the same marshal rule as the other _Sync
        /// senders.
        /// </summary>
        public void cell_6_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_6 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        public void cell_6_cell_default()
        {
            Log.Info("Sending event cell_6 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        public void cell_6_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_6 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        
        /// <summary>
        /// Async cell_anim for cell_4. To act on every cell, a caller has to call all nine cell_N
        /// methods, because no method here loops over the cells.
        /// </summary>
        public void cell_4_cell_anim()
        {
            Log.Info("Sending event cell_4 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        /// <summary>
        /// Blocking cell_anim for cell_4. The log line is written only in the marshal branch.
        /// </summary>
        public void cell_4_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_4 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                _cell_4.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        public void cell_4_cell_default()
        {
            Log.Info("Sending event cell_4 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        public void cell_4_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_4 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_4.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        
        /// <summary>
        /// Async cell_anim for cell_2. The method names use the scene's lower-case cell_N, while
        /// the Cell_N properties return the same nodes.
        /// </summary>
        public void cell_2_cell_anim()
        {
            Log.Info("Sending event cell_2 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        /// <summary>
        /// Blocking cell_anim for cell_2, with the same branches as every other _Sync sender.
        /// </summary>
        public void cell_2_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_2 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                _cell_2.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        public void cell_2_cell_default()
        {
            Log.Info("Sending event cell_2 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        public void cell_2_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_2 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_2.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        
        /// <summary>
        /// Async cell_anim for cell_7. Like every async sender it returns void, so it gives the
        /// caller nothing to wait on; the _Sync form is the one that does not return before the
        /// hand-off completes.
        /// </summary>
        public void cell_7_cell_anim()
        {
            Log.Info("Sending event cell_7 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        /// <summary>
        /// Blocking cell_anim for cell_7. Only _cell_7's state machine is addressed.
        /// </summary>
        public void cell_7_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_7 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        public void cell_7_cell_default()
        {
            Log.Info("Sending event cell_7 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        public void cell_7_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_7 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        
        /// <summary>
        /// cell_anim for cell_5, queued without waiting. No sender touches its bar or holder,
        /// Cell_5scratchProgress and Cell_5cellHolder.
        /// </summary>
        public void cell_5_cell_anim()
        {
            Log.Info("Sending event cell_5 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        /// <summary>
        /// Blocking cell_anim for cell_5, with the same marshal branches as the other cells.
        /// </summary>
        public void cell_5_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_5 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        public void cell_5_cell_default()
        {
            Log.Info("Sending event cell_5 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        /// <summary>
        /// Blocking cell_default for cell_5. In the false branch the event is handled before the
        /// method returns.
        /// </summary>
        public void cell_5_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_5 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        
        /// <summary>
        /// Senders for cell_8, the last of the nine. As with the others, only its state machine
        /// receives cell_anim or cell_default.
        /// </summary>
        public void cell_8_cell_anim()
        {
            Log.Info("Sending event cell_8 cell_anim");
            ContextMarshaller.MarshalAsync(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
        }
        
        /// <summary>
        /// Blocking cell_anim for cell_8. Its marshal flag behaves exactly as in every other _Sync
        /// method.
        /// </summary>
        public void cell_8_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_8 cell_anim");
                ContextMarshaller.Marshal(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<String>("cell_anim")));            
            }
            else
            {
                _cell_8.StateMachine.SendEvent(new ParamEvent<String>("cell_anim"));            
            }
        }
        
        public void cell_8_cell_default()
        {
            Log.Info("Sending event cell_8 cell_default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
        }
        
        /// <summary>
        /// Final blocking sender. With marshal false, the event runs on the caller's thread,
        /// because this branch makes no ContextMarshaller call.
        /// </summary>
        public void cell_8_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_8 cell_default");
                ContextMarshaller.Marshal(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<String>("cell_default")));            
            }
            else
            {
                _cell_8.StateMachine.SendEvent(new ParamEvent<String>("cell_default"));            
            }
        }
        #endregion
    	
        #region Fields
        /// <summary>
        /// One logger shared by all instances. Trace goes to lifecycle calls and Info to every
        /// marshalled event send.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardFeatureItemscard_0ViewBase");
        
        /// <summary>
        /// Protected so derived views can use the bound nodes directly; they are all set in
        /// InitializeComponent and never reassigned here.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Holds the node whose state machine takes show and hide. It is the search root for every
        /// other lookup except itself.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Bound and exposed only. No method in this class reads it after InitializeComponent.
        /// </summary>
        protected RenderTargetOutputNode _renderT;
        /// <summary>
        /// Read inside the queued lambdas of the cell_0 senders, so if a derived view reassigns it,
        /// events sent after that point go to the new node.
        /// </summary>
        protected Node _cell_0;
        /// <summary>
        /// No sender here updates the bar. Setting its progress is left to code that uses this
        /// field or its property.
        /// </summary>
        protected ProgressBarNode _cell_0scratchProgress;
        protected Node _cell_0cellHolder;
        protected Node _cell_3;
        protected ProgressBarNode _cell_3scratchProgress;
        protected Node _cell_3cellHolder;
        protected Node _cell_1;
        protected ProgressBarNode _cell_1scratchProgress;
        protected Node _cell_1cellHolder;
        protected Node _cell_6;
        protected ProgressBarNode _cell_6scratchProgress;
        protected Node _cell_6cellHolder;
        protected Node _cell_4;
        protected ProgressBarNode _cell_4scratchProgress;
        protected Node _cell_4cellHolder;
        protected Node _cell_2;
        protected ProgressBarNode _cell_2scratchProgress;
        protected Node _cell_2cellHolder;
        protected Node _cell_7;
        protected ProgressBarNode _cell_7scratchProgress;
        protected Node _cell_7cellHolder;
        protected Node _cell_5;
        protected ProgressBarNode _cell_5scratchProgress;
        protected Node _cell_5cellHolder;
        protected Node _cell_8;
        protected ProgressBarNode _cell_8scratchProgress;
        protected Node _cell_8cellHolder;
        /// <summary>
        /// Bound last. If cardArea is missing, every earlier field is already set when the
        /// exception leaves the constructor.
        /// </summary>
        protected Node _cardArea;
        #endregion
    }
}
