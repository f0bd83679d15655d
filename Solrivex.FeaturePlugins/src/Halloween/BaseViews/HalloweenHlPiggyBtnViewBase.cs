/*
 * Wraps a loaded scene node as a Halloween piggy-button view and exposes its named sub-nodes. The
 * constructor attaches the root and resolves every sub-node by name, throwing if any is missing.
 * It then forwards the open button's clicks to the openBtnClicked event. Each public trigger
 * method sends one fixed string event to one sub-node's state machine, either through
 * ContextMarshaller with Game or, in the _Sync form with marshal false, directly on the caller's
 * thread. Dispose removes the click handler before the base class tears the node down.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Resource;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{

	/// <summary>
	/// Node subclass that becomes the parent of the passed scene root. It holds typed references
	/// into that tree for callers and subclasses, which are protected and read-only through the
	/// public properties.
	/// </summary>
	public class HalloweenHlPiggyBtnViewBase : Node
	{
		/// <summary>
		/// One shared logger for all instances, named after this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPiggyBtnViewBase");

		/// <summary>
		/// The root node passed to the constructor, stored by InitializeComponent; it is the top of
		/// the tree every lookup starts from.
		/// </summary>
		protected Node _root;
		public Node SceneRoot
		{
		  get { return _root; }
		}


		/// <summary>
		/// Found by breadth-first search from the root. Maxed-out states, the open button,
		/// multiplier flag states and piggy animation are all searched for beneath this node, so it
		/// must exist first.
		/// </summary>
		protected Node _modes;
		public Node Modes
		{
		  get { return _modes; }
		}


		protected Node _maxedOutStates;
		public Node MaxedOutStates
		{
		  get { return _maxedOutStates; }
		}


		/// <summary>
		/// The clickable button; its Clicked event is hooked in InitializeComponent and unhooked in
		/// Dispose.
		/// </summary>
		protected ButtonNode _openBtn;
		public ButtonNode OpenBtn
		{
		  get { return _openBtn; }
		}


		/// <summary>
		/// Searched for under the open button, not under Modes, so the sale badge must be a
		/// descendant of openBtn in the scene.
		/// </summary>
		protected Node _saleBadgeStates;
		public Node SaleBadgeStates
		{
		  get { return _saleBadgeStates; }
		}


		protected Node _multiplierFlagStates;
		public Node MultiplierFlagStates
		{
		  get { return _multiplierFlagStates; }
		}


		/// <summary>
		/// Searched for under multiplierFlagStates; the flag trigger methods only change states, so
		/// any text on it is set through this property.
		/// </summary>
		protected BitmapTextNode _multiplierFlagText;
		public BitmapTextNode MultiplierFlagText
		{
		  get { return _multiplierFlagText; }
		}


		protected Node _piggyAnim;
		public Node PiggyAnim
		{
		  get { return _piggyAnim; }
		}

		/// <summary>
		/// Raised with no arguments by OnopenBtnClicked each time the open button reports a click.
		/// </summary>
		public event Action openBtnClicked;

		/// <summary>
		/// Copies the root's bounds and adds the root as a child before the lookups run. A
		/// ViewVerificationException from InitializeComponent therefore leaves the root already
		/// attached to this node.
		/// </summary>
		public HalloweenHlPiggyBtnViewBase(Node root) : base(root.Game,root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}


	
    	/// <summary>
    	/// Adds only a trace log; the base class does the initialization work.
    	/// </summary>
    	protected override void OnInitialize()
    	{
     		Log.Trace("OnInitialize");
            base.OnInitialize();
		}
		

		/// <summary>
		/// Adds only a trace log before the base deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
     		Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
		}

		/// <summary>
		/// Assigns fields in dependency order, because later searches start from nodes found
		/// earlier (Modes, openBtn, multiplierFlagStates). The first missing name throws and stops
		/// the rest. The click handler is attached last, so it is only added when every lookup
		/// succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
		_root = root;
		_modes = _root.BfSearch<Node>("Modes");
		if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
		_maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
		if (_maxedOutStates == null) throw new ViewVerificationException("Can not find field _maxedOutStates");
		_openBtn = _modes.BfSearch<ButtonNode>("openBtn");
		if (_openBtn == null) throw new ViewVerificationException("Can not find field _openBtn");
		_saleBadgeStates = _openBtn.BfSearch<Node>("saleBadgeStates");
		if (_saleBadgeStates == null) throw new ViewVerificationException("Can not find field _saleBadgeStates");
		_multiplierFlagStates = _modes.BfSearch<Node>("multiplierFlagStates");
		if (_multiplierFlagStates == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates");
		_multiplierFlagText = _multiplierFlagStates.BfSearch<BitmapTextNode>("multiplierFlagText");
		if (_multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagText");
		_piggyAnim = _modes.BfSearch<Node>("piggyAnim");
		if (_piggyAnim == null) throw new ViewVerificationException("Can not find field _piggyAnim");
		 
		_openBtn.Clicked += OnopenBtnClicked;
		}

		/// <summary>
		///   Public method for sending triggers to Modes.
		/// </summary>
		public void Modes_show()
		{
			// Fire-and-forget form: the send goes through ContextMarshaller.MarshalAsync with
			// Game, and the log line is always written.
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		///   Public method for sending triggers to Modes.
		/// </summary>
		public void Modes_show_Sync(bool marshal=true)
		{
			// With marshal true the send goes through ContextMarshaller.Marshal and is logged.
			// With false, SendEvent runs immediately on the calling thread and nothing is logged,
			// so callers choosing false must already be where the state machine may be touched.
			if(marshal)
			{
				Log.Info("Sending event Modes show");

				ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}else{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to Modes.
		/// </summary>
		public void Modes_hide()
		{
			// Same pattern as the show trigger, sending "hide" to the Modes state machine.
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		///   Public method for sending triggers to Modes.
		/// </summary>
		public void Modes_hide_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes hide");

				ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}else{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to maxedOutStates.
		/// </summary>
		public void maxedOutStates_maxedOut_show()
		{
			// The event string must match a trigger defined on the maxedOutStates state machine;
			// the name is passed as it stands inside a ParamEvent<string>.
			Log.Info("Sending event maxedOutStates maxedOut_show");
			ContextMarshaller.MarshalAsync(Game,() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
		}

		/// <summary>
		///   Public method for sending triggers to maxedOutStates.
		/// </summary>
		public void maxedOutStates_maxedOut_show_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event maxedOutStates maxedOut_show");

				ContextMarshaller.Marshal(Game,() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
			}else{
			_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to maxedOutStates.
		/// </summary>
		public void maxedOutStates_maxedOut_hide()
		{
			// Counterpart of maxedOut_show, sending "maxedOut_hide" to the same node.
			Log.Info("Sending event maxedOutStates maxedOut_hide");
			ContextMarshaller.MarshalAsync(Game,() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
		}

		/// <summary>
		///   Public method for sending triggers to maxedOutStates.
		/// </summary>
		public void maxedOutStates_maxedOut_hide_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event maxedOutStates maxedOut_hide");

				ContextMarshaller.Marshal(Game,() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
			}else{
			_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to openBtn.
		/// </summary>
		public void openBtn_hide_btn()
		{
			// Targets the open button's own state machine, which also holds the sale badge beneath
			// it in the tree.
			Log.Info("Sending event openBtn hide_btn");
			ContextMarshaller.MarshalAsync(Game,() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
		}

		/// <summary>
		///   Public method for sending triggers to openBtn.
		/// </summary>
		public void openBtn_hide_btn_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event openBtn hide_btn");

				ContextMarshaller.Marshal(Game,() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
			}else{
			_openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to openBtn.
		/// </summary>
		public void openBtn_dis()
		{
			// Sends "dis" to the open button's state machine through MarshalAsync.
			Log.Info("Sending event openBtn dis");
			ContextMarshaller.MarshalAsync(Game,() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		///   Public method for sending triggers to openBtn.
		/// </summary>
		public void openBtn_dis_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event openBtn dis");

				ContextMarshaller.Marshal(Game,() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}else{
			_openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to openBtn.
		/// </summary>
		public void openBtn_up()
		{
			// Sends "up" to the open button's state machine through MarshalAsync.
			Log.Info("Sending event openBtn up");
			ContextMarshaller.MarshalAsync(Game,() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		///   Public method for sending triggers to openBtn.
		/// </summary>
		public void openBtn_up_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event openBtn up");

				ContextMarshaller.Marshal(Game,() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}else{
			_openBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to saleBadgeStates.
		/// </summary>
		public void saleBadgeStates_sale_show()
		{
			// Goes to saleBadgeStates, which was found inside openBtn.
			Log.Info("Sending event saleBadgeStates sale_show");
			ContextMarshaller.MarshalAsync(Game,() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
		}

		/// <summary>
		///   Public method for sending triggers to saleBadgeStates.
		/// </summary>
		public void saleBadgeStates_sale_show_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event saleBadgeStates sale_show");

				ContextMarshaller.Marshal(Game,() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
			}else{
			_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to saleBadgeStates.
		/// </summary>
		public void saleBadgeStates_sale_hide()
		{
			// Counterpart of sale_show on the same sale badge node.
			Log.Info("Sending event saleBadgeStates sale_hide");
			ContextMarshaller.MarshalAsync(Game,() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
		}

		/// <summary>
		///   Public method for sending triggers to saleBadgeStates.
		/// </summary>
		public void saleBadgeStates_sale_hide_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event saleBadgeStates sale_hide");

				ContextMarshaller.Marshal(Game,() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
			}else{
			_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to multiplierFlagStates.
		/// </summary>
		public void multiplierFlagStates_flag_show()
		{
			// Changes only the multiplier flag's state; the text node's contents are untouched
			// here.
			Log.Info("Sending event multiplierFlagStates flag_show");
			ContextMarshaller.MarshalAsync(Game,() => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		/// <summary>
		///   Public method for sending triggers to multiplierFlagStates.
		/// </summary>
		public void multiplierFlagStates_flag_show_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event multiplierFlagStates flag_show");

				ContextMarshaller.Marshal(Game,() => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			}else{
			_multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to multiplierFlagStates.
		/// </summary>
		public void multiplierFlagStates_flag_hide()
		{
			// Counterpart of flag_show on the same multiplier flag node.
			Log.Info("Sending event multiplierFlagStates flag_hide");
			ContextMarshaller.MarshalAsync(Game,() => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		/// <summary>
		///   Public method for sending triggers to multiplierFlagStates.
		/// </summary>
		public void multiplierFlagStates_flag_hide_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event multiplierFlagStates flag_hide");

				ContextMarshaller.Marshal(Game,() => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			}else{
			_multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to piggyAnim.
		/// </summary>
		public void piggyAnim_piggy_static()
		{
			// Sends "piggy_static" to the piggy animation node's state machine.
			Log.Info("Sending event piggyAnim piggy_static");
			ContextMarshaller.MarshalAsync(Game,() => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static")));
		}

		/// <summary>
		///   Public method for sending triggers to piggyAnim.
		/// </summary>
		public void piggyAnim_piggy_static_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event piggyAnim piggy_static");

				ContextMarshaller.Marshal(Game,() => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static")));
			}else{
			_piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static"));
			}
		}


		/// <summary>
		///   Public method for sending triggers to piggyAnim.
		/// </summary>
		public void piggyAnim_piggy_idle()
		{
			// Sends "piggy_idle" to the same piggy animation node as piggy_static.
			Log.Info("Sending event piggyAnim piggy_idle");
			ContextMarshaller.MarshalAsync(Game,() => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle")));
		}

		/// <summary>
		///   Public method for sending triggers to piggyAnim.
		/// </summary>
		public void piggyAnim_piggy_idle_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event piggyAnim piggy_idle");

				ContextMarshaller.Marshal(Game,() => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle")));
			}else{
			_piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle"));
			}
		}


	/// <summary>
	/// Subscribed to the open button's Clicked in InitializeComponent. The null check skips raising
	/// when no handler is attached. Being virtual, an override that does not call this base method
	/// stops openBtnClicked from firing.
	/// </summary>
	protected virtual void OnopenBtnClicked()
    {
        Log.Info("openBtnClicked");
        if (openBtnClicked != null)
        {
			openBtnClicked();
		}
	}

		/// <summary>
		/// The null check covers the case where _openBtn was never assigned, for example when the
		/// search for Modes failed. The handler is removed before base disposal, so a later click
		/// cannot reach this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
 		    if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;
			base.Dispose(disposing);
		}
	}

}
