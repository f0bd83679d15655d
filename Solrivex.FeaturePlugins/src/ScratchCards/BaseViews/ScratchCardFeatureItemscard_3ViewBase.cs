/*
 * Wraps a loaded scene graph for a nine-cell scratch card view. The constructor attaches the given
 * root node as its child, then looks up named nodes beneath it and stores them in protected fields
 * that read-only properties expose. Lookup is strict: if any expected node is missing,
 * construction fails with a ViewVerificationException rather than producing a partly bound view.
 * The other methods drive the scene by sending string events to the state machine of the Modes
 * node or of one of the nine cell nodes. Each event can be queued through
 * ContextMarshaller.MarshalAsync, sent through ContextMarshaller.Marshal, or sent directly on the
 * caller's thread.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
	/// <summary>
	/// Every node field is assigned before the constructor returns, or the constructor throws. The
	/// class is not sealed, so subclasses can read the protected fields and extend the overridable
	/// OnInitialize and OnDeinitialize.
	/// </summary>
	public class ScratchCardFeatureItemscard_3ViewBase : Node
	{
		/// <summary>
		/// The node passed to the constructor, not a search result; every other lookup starts at it
		/// or below it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Anchor for all other lookups: renderT, the nine cells and cardArea are all searched
		/// under this node, so moving any of them outside Modes in the scene makes construction
		/// throw.
		/// </summary>
		protected Node _modes;
		protected RenderTargetOutputNode _renderT;
		/// <summary>
		/// Found under _modes by the name cell_0. Its scratchProgress bar and cellHolder are then
		/// searched under this cell rather than under _modes. All nine cells use the same two child
		/// names, so only a search scoped to the cell picks that cell's own children.
		/// </summary>
		protected Node _cell_0;
		protected ProgressBarNode _cell_0scratchProgress;
		protected Node _cell_0cellHolder;
		/// <summary>
		/// Cells are declared and resolved in the order 0, 3, 1, 6, 4, 2, 7, 5, 8. Because each
		/// lookup throws on its own, this order decides which missing node is reported first.
		/// </summary>
		protected Node _cell_3;
		protected ProgressBarNode _cell_3scratchProgress;
		protected Node _cell_3cellHolder;
		protected Node _cell_1;
		protected ProgressBarNode _cell_1scratchProgress;
		protected Node _cell_1cellHolder;
		/// <summary>
		/// Same triple as the other cells: the cell node, then its progress bar and holder, both
		/// resolved from this cell alone.
		/// </summary>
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
		/// <summary>
		/// Last cell to be resolved; its two children are checked before cardArea.
		/// </summary>
		protected Node _cell_8;
		protected ProgressBarNode _cell_8scratchProgress;
		protected Node _cell_8cellHolder;
		/// <summary>
		/// Looked up last and also under _modes, so its absence is reported only after all cells
		/// and their children have been found.
		/// </summary>
		protected Node _cardArea;

		/// <summary>
		/// These properties return the fields directly and have no setters. Callers can reach and
		/// modify the nodes but cannot rebind them. SceneRoot is the same node added as this view's
		/// child.
		/// </summary>
		public Node SceneRoot { get { return _root; }}
		public Node Modes { get { return _modes; }}
		public RenderTargetOutputNode RenderT { get { return _renderT; }}
		/// <summary>
		/// Each cell follows one pattern: CellN is the cell node, and CellNscratchProgress and
		/// CellNcellHolder are its two looked-up children.
		/// </summary>
		public Node Cell_0 { get { return _cell_0; }}
		public ProgressBarNode Cell_0scratchProgress { get { return _cell_0scratchProgress; }}
		public Node Cell_0cellHolder { get { return _cell_0cellHolder; }}
		public Node Cell_3 { get { return _cell_3; }}
		public ProgressBarNode Cell_3scratchProgress { get { return _cell_3scratchProgress; }}
		public Node Cell_3cellHolder { get { return _cell_3cellHolder; }}
		public Node Cell_1 { get { return _cell_1; }}
		public ProgressBarNode Cell_1scratchProgress { get { return _cell_1scratchProgress; }}
		public Node Cell_1cellHolder { get { return _cell_1cellHolder; }}
		public Node Cell_6 { get { return _cell_6; }}
		public ProgressBarNode Cell_6scratchProgress { get { return _cell_6scratchProgress; }}
		public Node Cell_6cellHolder { get { return _cell_6cellHolder; }}
		public Node Cell_4 { get { return _cell_4; }}
		public ProgressBarNode Cell_4scratchProgress { get { return _cell_4scratchProgress; }}
		public Node Cell_4cellHolder { get { return _cell_4cellHolder; }}
		public Node Cell_2 { get { return _cell_2; }}
		public ProgressBarNode Cell_2scratchProgress { get { return _cell_2scratchProgress; }}
		public Node Cell_2cellHolder { get { return _cell_2cellHolder; }}
		public Node Cell_7 { get { return _cell_7; }}
		public ProgressBarNode Cell_7scratchProgress { get { return _cell_7scratchProgress; }}
		public Node Cell_7cellHolder { get { return _cell_7cellHolder; }}
		public Node Cell_5 { get { return _cell_5; }}
		public ProgressBarNode Cell_5scratchProgress { get { return _cell_5scratchProgress; }}
		public Node Cell_5cellHolder { get { return _cell_5cellHolder; }}
		public Node Cell_8 { get { return _cell_8; }}
		public ProgressBarNode Cell_8scratchProgress { get { return _cell_8scratchProgress; }}
		public Node Cell_8cellHolder { get { return _cell_8cellHolder; }}
		public Node CardArea { get { return _cardArea; }}

		/// <summary>
		/// root must not be null. Its Game and ContentManager are read for the base constructor
		/// call before the body runs, so a null root fails before anything is logged.
		/// </summary>
		public ScratchCardFeatureItemscard_3ViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies the root's bounds so this wrapper covers the same rectangle as the scene it
			// wraps.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups run. If a lookup then throws, the
			// constructor fails and the caller receives no view instance.
			AddChild(root);

			// The lookups start from the root parameter itself, not from this node's children.
			InitializeComponent(root);
		}
		/// <summary>
		/// Adds only a trace entry before the base node's initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// Adds only a trace entry before the base node's deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Every lookup is followed by a null check that throws ViewVerificationException naming
		/// the field, so the first missing node stops the method and later fields stay unassigned.
		/// Example: a scene with Modes, renderT and cell_0 but no scratchProgress under cell_0 gets
		/// _modes, _renderT and _cell_0 set, then throws "Can not find field
		/// _cell_0scratchProgress".
		/// </summary>
		void InitializeComponent(Node root)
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
		/// The log entry is written immediately on the calling thread. The send is wrapped in a
		/// lambda and handed with Game to ContextMarshaller.MarshalAsync. The lambda reads _modes
		/// when it runs, not when this method is called.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false, it is sent directly and, unlike the marshalled path,
		/// writes no log entry.
		/// </summary>
		public void Modes_hide_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// Direct path: the state machine receives the event on whatever thread called this
				// method.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Same shape as Modes_hide. The event string passed in the ParamEvent is the only
		/// difference, so it has to match an event the Modes state machine handles.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// marshal defaults to true, so a call with no argument takes the ContextMarshaller.Marshal
		/// path.
		/// </summary>
		public void Modes_show_Sync(bool marshal=true)
		{
			if(marshal)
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
		/// Each cell has an anim/default pair built like the Modes pair, differing only in the
		/// target cell node and in the event string cell_anim or cell_default.
		/// </summary>
		public void cell_0_cell_anim()
		{
			Log.Info("Sending event cell_0 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		/// <summary>
		/// Pass false only from code that may already touch this cell's state machine directly;
		/// that path also skips the log entry.
		/// </summary>
		public void cell_0_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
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
		/// Sends cell_default to cell_0 through MarshalAsync, mirroring cell_0_cell_anim.
		/// </summary>
		public void cell_0_cell_default()
		{
			Log.Info("Sending event cell_0 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		public void cell_0_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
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
		/// Targets _cell_3's own state machine, so events for one cell do not reach the others.
		/// </summary>
		public void cell_3_cell_anim()
		{
			Log.Info("Sending event cell_3 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		public void cell_3_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_3 cell_anim");
				ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
			}
			else
			{
				_cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
			}
		}

		public void cell_3_cell_default()
		{
			Log.Info("Sending event cell_3 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		public void cell_3_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_3 cell_default");
				ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
			}
			else
			{
				_cell_3.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
			}
		}

		public void cell_1_cell_anim()
		{
			Log.Info("Sending event cell_1 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		public void cell_1_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_1 cell_anim");
				ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
			}
			else
			{
				_cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
			}
		}

		public void cell_1_cell_default()
		{
			Log.Info("Sending event cell_1 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		public void cell_1_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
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
		/// Same pattern for cell_6: an asynchronous send, then a Sync variant with the optional
		/// direct path.
		/// </summary>
		public void cell_6_cell_anim()
		{
			Log.Info("Sending event cell_6 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		public void cell_6_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_6 cell_anim");
				ContextMarshaller.Marshal(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
			}
			else
			{
				_cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
			}
		}

		public void cell_6_cell_default()
		{
			Log.Info("Sending event cell_6 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		public void cell_6_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_6 cell_default");
				ContextMarshaller.Marshal(Game, () => _cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
			}
			else
			{
				_cell_6.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
			}
		}

		public void cell_4_cell_anim()
		{
			Log.Info("Sending event cell_4 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		public void cell_4_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_4 cell_anim");
				ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
			}
			else
			{
				_cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
			}
		}

		public void cell_4_cell_default()
		{
			Log.Info("Sending event cell_4 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		public void cell_4_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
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
		/// Same pattern for cell_2; the cell methods appear in the same order as the fields.
		/// </summary>
		public void cell_2_cell_anim()
		{
			Log.Info("Sending event cell_2 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		public void cell_2_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_2 cell_anim");
				ContextMarshaller.Marshal(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
			}
			else
			{
				_cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
			}
		}

		public void cell_2_cell_default()
		{
			Log.Info("Sending event cell_2 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		public void cell_2_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_2 cell_default");
				ContextMarshaller.Marshal(Game, () => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
			}
			else
			{
				_cell_2.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
			}
		}

		public void cell_7_cell_anim()
		{
			Log.Info("Sending event cell_7 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		public void cell_7_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_7 cell_anim");
				ContextMarshaller.Marshal(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
			}
			else
			{
				_cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
			}
		}

		public void cell_7_cell_default()
		{
			Log.Info("Sending event cell_7 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		public void cell_7_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_7 cell_default");
				ContextMarshaller.Marshal(Game, () => _cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
			}
			else
			{
				_cell_7.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
			}
		}

		public void cell_5_cell_anim()
		{
			Log.Info("Sending event cell_5 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		public void cell_5_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_5 cell_anim");
				ContextMarshaller.Marshal(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
			}
			else
			{
				_cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
			}
		}

		public void cell_5_cell_default()
		{
			Log.Info("Sending event cell_5 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		public void cell_5_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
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
		/// Same pattern for cell_8, the last cell resolved.
		/// </summary>
		public void cell_8_cell_anim()
		{
			Log.Info("Sending event cell_8 cell_anim");
			ContextMarshaller.MarshalAsync(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
		}

		public void cell_8_cell_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_8 cell_anim");
				ContextMarshaller.Marshal(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim")));
			}
			else
			{
				_cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_anim"));
			}
		}

		public void cell_8_cell_default()
		{
			Log.Info("Sending event cell_8 cell_default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
		}

		/// <summary>
		/// As with every Sync method here, the unmarshalled branch neither logs nor goes through
		/// ContextMarshaller.
		/// </summary>
		public void cell_8_cell_default_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event cell_8 cell_default");
				ContextMarshaller.Marshal(Game, () => _cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default")));
			}
			else
			{
				_cell_8.StateMachine.SendEvent(new ParamEvent<string>("cell_default"));
			}
		}

		/// <summary>
		/// Declared last, but as a static readonly field it is initialized before any instance is
		/// constructed, so the constructor's first trace call can already use it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardFeatureItemscard_3ViewBase", null);
	}
}
