/*
 * Wraps an already loaded scene tree as a scratch-card view and gives typed access to its named
 * nodes and state-machine events. The constructor adds the given root node as a child, then
 * resolves named descendants into protected fields that read-only properties expose. Lookup is
 * scoped: Modes is searched from the root; renderT, cardArea and nine cells are searched under
 * Modes; each cell's scratchProgress and cellHolder are searched under that cell. Any missing name
 * aborts construction with a ViewVerificationException. The public methods send fixed string
 * events to the state machines of Modes or of one cell, through the game's context marshaller or
 * directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// Fields are set once, in InitializeComponent during construction. They are protected, so
    /// subclasses can drive the same nodes without going through the public properties. A subclass
    /// sees them already resolved, because the base constructor finishes before the subclass
    /// constructor body runs.
    /// </summary>
    public class ScratchCardFeatureItemscard_1ViewBase : Node
    {
	    /// <summary>
	    /// The root passed to the constructor, which is also added as a child of this view, so
	    /// every looked-up node is a descendant of this view.
	    /// </summary>
	    protected Node _root;
	    /// <summary>
	    /// Resolved first, by searching from _root. Every other lookup searches beneath it or
	    /// beneath one of its cells, so it must be found before them.
	    /// </summary>
	    protected Node _modes;
	    /// <summary>
	    /// Found under _modes by the name renderT. Nothing in this class uses it apart from its
	    /// property.
	    /// </summary>
	    protected RenderTargetOutputNode _renderT;
	    /// <summary>
	    /// Cells are numbered 0 to 8 but declared in the order 0, 3, 1, 6, 4, 2, 7, 5, 8. The
	    /// lookups and the event methods follow that same order. Each cell node owns the state
	    /// machine that its cell_anim and cell_default events go to.
	    /// </summary>
	    protected Node _cell_0;
	    /// <summary>
	    /// Every cell has a child named scratchProgress. Because this search starts at _cell_0
	    /// rather than at _modes, the result is a descendant of cell 0.
	    /// </summary>
	    protected ProgressBarNode _cell_0scratchProgress;
	    /// <summary>
	    /// Holder inside cell 0, found by the same scoped search. The other eight cells repeat this
	    /// trio of cell node, scratchProgress and cellHolder.
	    /// </summary>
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
	    /// Found under _modes by the name cardArea and resolved last. No event method here targets
	    /// it.
	    /// </summary>
	    protected Node _cardArea;

        /// <summary>
        /// Get the root scene of the view.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Returns the field as resolved at construction, which is not null unless a subclass
        /// reassigns it, since every lookup throws on null.
        /// </summary>
        public Node Modes
        {
            get { return _modes; }
        }

        public RenderTargetOutputNode RenderT
        {
            get { return _renderT; }
        }

        /// <summary>
        /// Cell properties come in groups of three: the cell node, its progress bar and its holder,
        /// for cells 0 to 8 in the declared order.
        /// </summary>
        public Node Cell_0
        {
            get { return _cell_0; }
        }

        public ProgressBarNode Cell_0scratchProgress
        {
            get { return _cell_0scratchProgress; }
        }

        public Node Cell_0cellHolder
        {
            get { return _cell_0cellHolder; }
        }

        public Node Cell_3
        {
            get { return _cell_3; }
        }

        public ProgressBarNode Cell_3scratchProgress
        {
            get { return _cell_3scratchProgress; }
        }

        public Node Cell_3cellHolder
        {
            get { return _cell_3cellHolder; }
        }

        public Node Cell_1
        {
            get { return _cell_1; }
        }

        public ProgressBarNode Cell_1scratchProgress
        {
            get { return _cell_1scratchProgress; }
        }

        public Node Cell_1cellHolder
        {
            get { return _cell_1cellHolder; }
        }

        public Node Cell_6
        {
            get { return _cell_6; }
        }

        public ProgressBarNode Cell_6scratchProgress
        {
            get { return _cell_6scratchProgress; }
        }

        public Node Cell_6cellHolder
        {
            get { return _cell_6cellHolder; }
        }

        public Node Cell_4
        {
            get { return _cell_4; }
        }

        public ProgressBarNode Cell_4scratchProgress
        {
            get { return _cell_4scratchProgress; }
        }

        public Node Cell_4cellHolder
        {
            get { return _cell_4cellHolder; }
        }

        public Node Cell_2
        {
            get { return _cell_2; }
        }

        public ProgressBarNode Cell_2scratchProgress
        {
            get { return _cell_2scratchProgress; }
        }

        public Node Cell_2cellHolder
        {
            get { return _cell_2cellHolder; }
        }

        public Node Cell_7
        {
            get { return _cell_7; }
        }

        public ProgressBarNode Cell_7scratchProgress
        {
            get { return _cell_7scratchProgress; }
        }

        public Node Cell_7cellHolder
        {
            get { return _cell_7cellHolder; }
        }

        public Node Cell_5
        {
            get { return _cell_5; }
        }

        public ProgressBarNode Cell_5scratchProgress
        {
            get { return _cell_5scratchProgress; }
        }

        public Node Cell_5cellHolder
        {
            get { return _cell_5cellHolder; }
        }

        public Node Cell_8
        {
            get { return _cell_8; }
        }

        public ProgressBarNode Cell_8scratchProgress
        {
            get { return _cell_8scratchProgress; }
        }

        public Node Cell_8cellHolder
        {
            get { return _cell_8cellHolder; }
        }

        public Node CardArea
        {
            get { return _cardArea; }
        }


        /// <summary>
        /// Builds the view around a loaded scene. The base constructor receives root.Game and
        /// root.ContentManager, so the view uses the same game and content manager as the scene it
        /// wraps. A null root fails at root.Game, before the base constructor runs.
        /// </summary>
        public ScratchCardFeatureItemscard_1ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Log is a static field, so it is initialized before any instance constructor runs. It
            // is usable here even though it is declared at the end of the class.
            Log.Trace("Constructor");

            // Copies the root's bounds, so the view occupies the same rectangle as the scene it
            // wraps.
            BoundingRect = root.BoundingRect;

            // The root is attached before the lookups run. If a lookup then throws, the
            // constructor fails and no view object reaches the caller.
            AddChild(root);
	        InitializeComponent(root);

        }

        /// <summary>
        /// Adds only a trace entry before the base behavior.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: a trace entry, then the base teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

	    /// <summary>
	    /// Performs 30 BfSearch lookups: Modes from the root; then renderT, the nine cells and
	    /// cardArea under Modes; then two children for each cell. Each result is null-checked at
	    /// once, and a null throws ViewVerificationException naming the field. The first missing
	    /// node is therefore the one reported, and later lookups never run. Order matters, because
	    /// a cell's children are searched from the cell field, which must already be set. Example:
	    /// if the scene lacks cell_6, cells 0, 3 and 1 and their children resolve, then "Can not
	    /// find field _cell_6" is thrown, and cell_4 onward stay null.
	    /// </summary>
	    private void InitializeComponent(Node root)
	    {
	        _root = root;

	        //Search for scenenode elements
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
        /// Each event method comes in a pair. The plain form hands the send to MarshalAsync. The
        /// _Sync form uses Marshal, or sends directly when marshal is false. Modes has hide and
        /// show, and each of the nine cells has cell_anim and cell_default, giving 40 public
        /// methods.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
		    // Nothing here waits on MarshalAsync; the method returns right after handing it the
		    // lambda. The lambda reads _modes when the marshaller runs it, not when this method is
		    // called.
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, the same lambda as in Modes_hide goes through Marshal. With marshal
        /// false, SendEvent runs on the calling thread and nothing is logged.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
		        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
		        // This branch neither logs nor goes through Pulse.ContextMarshaller, unlike every
		        // other send path in the class.
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Counterpart of Modes_hide; only the event string differs.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Same flag handling as Modes_hide_Sync, with the event string show.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
		        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Cell events go to the cell node's own state machine rather than to Modes. cell_0 through
        /// cell_8 each get the same four methods.
        /// </summary>
        public void cell_0_cell_anim()
        {
            Log.Info("Sending event cell_0 cell_anim");
		    // A new ParamEvent<string> is built inside the lambda, so each run of the lambda sends
		    // its own event instance.
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        /// <summary>
        /// marshal defaults to true, so a bare call goes through Marshal and logs. Passing false
        /// sends immediately and writes no log entry.
        /// </summary>
        public void cell_0_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        // Sends on the caller's thread straight to the cell_0 state machine.
		        _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        /// <summary>
        /// cell_default goes to the same state machine as cell_anim; the two methods differ only in
        /// the event string.
        /// </summary>
        public void cell_0_cell_default()
        {
            Log.Info("Sending event cell_0 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        /// <summary>
        /// Same flag handling as cell_0_cell_anim_Sync, with the event string cell_default.
        /// </summary>
        public void cell_0_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// Same pattern for cell_3, the second cell in declaration order.
        /// </summary>
        public void cell_3_cell_anim()
        {
            Log.Info("Sending event cell_3 cell_anim");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_3_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_3 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        /// <summary>
        /// Returns to the default event for cell_3 through the async marshaller.
        /// </summary>
        public void cell_3_cell_default()
        {
            Log.Info("Sending event cell_3 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_3_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_3 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// cell_1 comes third in declaration order, after cell_3, but behaves identically.
        /// </summary>
        public void cell_1_cell_anim()
        {
            Log.Info("Sending event cell_1 cell_anim");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_1_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_1 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        public void cell_1_cell_default()
        {
            Log.Info("Sending event cell_1 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        /// <summary>
        /// With marshal false, the event reaches _cell_1's state machine without logging or
        /// marshalling.
        /// </summary>
        public void cell_1_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_1 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// cell_6 pair, fourth in declaration order.
        /// </summary>
        public void cell_6_cell_anim()
        {
            Log.Info("Sending event cell_6 cell_anim");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_6_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_6 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        public void cell_6_cell_default()
        {
            Log.Info("Sending event cell_6 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_6_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_6 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// cell_4 pair. Its lambda reads _cell_4 at execution time, like every other send here.
        /// </summary>
        public void cell_4_cell_anim()
        {
            Log.Info("Sending event cell_4 cell_anim");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_4_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_4 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        public void cell_4_cell_default()
        {
            Log.Info("Sending event cell_4 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_4_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_4 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// cell_2 pair, sixth in declaration order.
        /// </summary>
        public void cell_2_cell_anim()
        {
            Log.Info("Sending event cell_2 cell_anim");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_2_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_2 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        public void cell_2_cell_default()
        {
            Log.Info("Sending event cell_2 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_2_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_2 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// cell_7 pair, seventh in declaration order.
        /// </summary>
        public void cell_7_cell_anim()
        {
            Log.Info("Sending event cell_7 cell_anim");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_7_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_7 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        public void cell_7_cell_default()
        {
            Log.Info("Sending event cell_7 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_7_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_7 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// cell_5 pair, eighth in declaration order.
        /// </summary>
        public void cell_5_cell_anim()
        {
            Log.Info("Sending event cell_5 cell_anim");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_5_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_5 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        public void cell_5_cell_default()
        {
            Log.Info("Sending event cell_5 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        public void cell_5_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_5 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// cell_8 pair, the last cell in declaration order.
        /// </summary>
        public void cell_8_cell_anim()
        {
            Log.Info("Sending event cell_8 cell_anim");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
        }

        public void cell_8_cell_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_8 cell_anim");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
            }
            else
            {
		        _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
            }
        }

        public void cell_8_cell_default()
        {
            Log.Info("Sending event cell_8 cell_default");
		    Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
        }

        /// <summary>
        /// Last generated method. As in every _Sync method, the marshal flag chooses between
        /// Marshal with a log entry and a direct, unlogged SendEvent.
        /// </summary>
        public void cell_8_cell_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_8 cell_default");
		        Pulse.ContextMarshaller.Marshal(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
            }
            else
            {
		        _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
            }
        }

        /// <summary>
        /// A single logger shared by all instances. Its name is a fixed string equal to this
        /// class's name, so entries are attributed to this base class even when a subclass is
        /// running.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardFeatureItemscard_1ViewBase", null);

    }
}
