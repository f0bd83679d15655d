/*
 * Hosts a scene subtree whose root must be a ScreenAlignmentNode: the constructor adopts that root
 * as a child, copies its bounds, then resolves four named descendants by breadth-first search and
 * throws ViewVerificationException when one is missing. The lookups are chained, with civTooltip
 * found under the root, civTooltipStates under civTooltip, and both chips and chipsProgress under
 * civTooltipStates. The public methods drive the resolved nodes' state machines with fixed string
 * events, through ContextMarshaller.MarshalAsync, ContextMarshaller.Marshal, or sent directly on
 * the calling thread.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using ViewEvent = Pulse.Events.ParamEvent<string>;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public class CIVTooltip_verticalViewBase : Node
	{
		protected ScreenAlignmentNode _root;
		protected Node _civTooltip;
		protected Node _civTooltipStates;
		protected Node _chips;
		protected ProgressBarNode _chipsProgress;
		
		
		static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVTooltip_verticalViewBase");

		/// <summary>
		/// Once the constructor returns, these properties are never null, because any failed lookup
		/// throws during construction.
		/// </summary>
		public ScreenAlignmentNode SceneRoot{get{return _root;}}
		public Node CivTooltip{get{return _civTooltip;}}
		public Node CivTooltipStates{get{return _civTooltipStates;}}
		public Node Chips{get{return _chips;}}
		public ProgressBarNode ChipsProgress{get{return _chipsProgress;}}
		
		/// <summary>
		/// The root must be a ScreenAlignmentNode, otherwise the cast in InitializeComponent throws
		/// InvalidCastException before any lookup runs.
		/// </summary>
		public CIVTooltip_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log?.Trace("Constructor");
		
			// The wrapper takes the hosted root's bounds as its own.
			BoundingRect = root.BoundingRect;
			AddChild(root);			
			// This runs last in the constructor, so a missing node throws out of construction and
			// the caller never receives an instance with unresolved fields.
			InitializeComponent (root);
		}
		
		protected override void OnInitialize()
		{
			Log?.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{		
			Log?.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}


		void InitializeComponent (Node root)
		{
			_root = (ScreenAlignmentNode)root;
			
			// Each search starts from the node found just before it, so these steps must keep this
			// order. The null check after each one stops construction before the next search would
			// dereference a missing node.
			_civTooltip = _root.BfSearch<Node>("civTooltip");
			
			 if (_civTooltip == null) { throw new ViewVerificationException("Can not find field _civTooltip"); }			
			_civTooltipStates = _civTooltip.BfSearch<Node>("civTooltipStates");
			
			 if (_civTooltipStates == null) { throw new ViewVerificationException("Can not find field _civTooltipStates"); }			
			_chips = _civTooltipStates.BfSearch<Node>("chips");
			
			 if (_chips == null) { throw new ViewVerificationException("Can not find field _chips"); }			
			// This is searched under civTooltipStates rather than under chips, so the progress bar
			// does not need to be nested inside the chips node.
			_chipsProgress = _civTooltipStates.BfSearch<ProgressBarNode>("chipsProgress");
			
			 if (_chipsProgress == null) { throw new ViewVerificationException("Can not find field _chipsProgress"); }			
	

		}


		#region view methods
		#region civTooltip methods

		/// <summary>
		/// The event is handed to ContextMarshaller.MarshalAsync together with the Game, while the
		/// _Sync variant below uses ContextMarshaller.Marshal.
		/// </summary>
		public void civTooltip_hide()
		{
			Log.Info("Sending event civTooltip hide");
			ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent (new ViewEvent ("hide")));
		}

		/// <summary>
		/// With marshal false, the event goes straight to the state machine on the calling thread
		/// and no log line is written. Every _Sync method follows this same pattern.
		/// </summary>
		public void civTooltip_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event civTooltip hide");
				ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent (new ViewEvent ("hide")));
			}
			else
			{
				_civTooltip.StateMachine.SendEvent (new ViewEvent ("hide"));
			}
		}

		

		public void civTooltip_show()
		{
			Log.Info("Sending event civTooltip show");
			ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent (new ViewEvent ("show")));
		}

		public void civTooltip_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event civTooltip show");
				ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent (new ViewEvent ("show")));
			}
			else
			{
				_civTooltip.StateMachine.SendEvent (new ViewEvent ("show"));
			}
		}

		

		public void civTooltip_empty()
		{
			Log.Info("Sending event civTooltip empty");
			ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent (new ViewEvent ("empty")));
		}

		public void civTooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event civTooltip empty");
				ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent (new ViewEvent ("empty")));
			}
			else
			{
				_civTooltip.StateMachine.SendEvent (new ViewEvent ("empty"));
			}
		}

		#endregion
		#region civTooltipStates methods

		/// <summary>
		/// These events go to the civTooltipStates state machine, which is separate from
		/// civTooltip's, so show, hide and empty do not change which text state is active.
		/// </summary>
		public void civTooltipStates_text_1()
		{
			Log.Info("Sending event civTooltipStates text_1");
			ContextMarshaller.MarshalAsync(Game, () => _civTooltipStates.StateMachine.SendEvent (new ViewEvent ("text_1")));
		}

		public void civTooltipStates_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event civTooltipStates text_1");
				ContextMarshaller.Marshal(Game, () => _civTooltipStates.StateMachine.SendEvent (new ViewEvent ("text_1")));
			}
			else
			{
				_civTooltipStates.StateMachine.SendEvent (new ViewEvent ("text_1"));
			}
		}

		

		public void civTooltipStates_text_0()
		{
			Log.Info("Sending event civTooltipStates text_0");
			ContextMarshaller.MarshalAsync(Game, () => _civTooltipStates.StateMachine.SendEvent (new ViewEvent ("text_0")));
		}

		public void civTooltipStates_text_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event civTooltipStates text_0");
				ContextMarshaller.Marshal(Game, () => _civTooltipStates.StateMachine.SendEvent (new ViewEvent ("text_0")));
			}
			else
			{
				_civTooltipStates.StateMachine.SendEvent (new ViewEvent ("text_0"));
			}
		}

		
		#endregion

		#region chips methods

		/// <summary>
		/// Only chips has event methods here. chipsProgress is reachable only through the
		/// ChipsProgress property.
		/// </summary>
		public void chips_dis_chip()
		{
			Log.Info("Sending event chips dis_chip");
			ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent (new ViewEvent ("dis_chip")));
		}

		public void chips_dis_chip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chips dis_chip");
				ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent (new ViewEvent ("dis_chip")));
			}
			else
			{
				_chips.StateMachine.SendEvent (new ViewEvent ("dis_chip"));
			}
		}

		

		public void chips_show_chip()
		{
			Log.Info("Sending event chips show_chip");
			ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent (new ViewEvent ("show_chip")));
		}

		public void chips_show_chip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chips show_chip");
				ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent (new ViewEvent ("show_chip")));
			}
			else
			{
				_chips.StateMachine.SendEvent (new ViewEvent ("show_chip"));
			}
		}

		#endregion
	
		#endregion
	}
}
