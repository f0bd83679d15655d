/*
 * Wraps a loaded scene subtree for a popup and gives typed access to its named parts. The
 * constructor adopts the given root as a child, copies its bounding rect, then looks up each part
 * by name and throws ViewVerificationException as soon as one is missing. Most of the class sends
 * string-named events to the parts' state machines, each in an async form through
 * ContextMarshaller.MarshalAsync and a _Sync form that uses ContextMarshaller.Marshal or sends
 * directly. Clicks on the checkbox and the button are re-raised as this class's own events, and
 * Dispose detaches those two handlers before the base cleanup.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Subclasses reach the resolved nodes through the protected fields and can override the two
	/// click hooks.
	/// </summary>
	public class PopupsChiliChasePopupsCrmCompleteViewBase : Pulse.Scene.Node
	{	
		/// <summary>
		/// A single static logger shared by every instance; the event-sending methods log at Info
		/// level and lifecycle calls at Trace.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsChiliChasePopupsCrmCompleteViewBase");
		protected Node _root;
		/// <summary>
		/// Returns the node passed to the constructor, which InitializeComponent stores in _root.
		/// </summary>
		public Node SceneRoot { get { return _root; } }

		// Lookup for _shareChb
		protected CheckBoxNode _shareChb;
		/// <summary>
		/// Resolved from the root by the name "ShareChb"; its Clicked event is forwarded as
		/// ShareChbClicked.
		/// </summary>
		public CheckBoxNode ShareChb
		{
			get { return _shareChb; }
		}

		// Lookup for _logo
		protected Node _logo;
		public Node Logo
		{
			get { return _logo; }
		}

		// Lookup for _beginChaseBtn
		protected ButtonNode _beginChaseBtn;
		/// <summary>
		/// Resolved from the root by the name "BeginChaseBtn"; its Clicked event is forwarded as
		/// BeginChaseBtnClicked.
		/// </summary>
		public ButtonNode BeginChaseBtn
		{
			get { return _beginChaseBtn; }
		}

		// Lookup for _winController
		protected Node _winController;
		/// <summary>
		/// Parent of boosterCount, boosterHolder and WinTxt, which are searched only inside this
		/// node.
		/// </summary>
		public Node WinController
		{
			get { return _winController; }
		}

		// Lookup for _boosterCount
		protected BitmapTextNode _boosterCount;
		/// <summary>
		/// Found under winController rather than under the root, so a node of the same name
		/// elsewhere in the scene is not picked up.
		/// </summary>
		public BitmapTextNode BoosterCount
		{
			get { return _boosterCount; }
		}

		// Lookup for _boosterHolder
		protected Node _boosterHolder;
		public Node BoosterHolder
		{
			get { return _boosterHolder; }
		}

		// Lookup for _winTxt
		protected BitmapTextNode _winTxt;
		public BitmapTextNode WinTxt
		{
			get { return _winTxt; }
		}

		// Lookup for _pepperStates
		protected Node _pepperStates;
		public Node PepperStates
		{
			get { return _pepperStates; }
		}

		// Lookup for _indicator_2
		protected Node _indicator_2;
		public Node Indicator_2
		{
			get { return _indicator_2; }
		}

		// Lookup for _indicator_1
		protected Node _indicator_1;
		public Node Indicator_1
		{
			get { return _indicator_1; }
		}

		// Lookup for _indicator_0
		protected Node _indicator_0;
		public Node Indicator_0
		{
			get { return _indicator_0; }
		}

		/// <summary>
		/// Stays null until a caller subscribes; the On...Clicked methods check for null before
		/// raising.
		/// </summary>
		public event Action ShareChbClicked;
		public event Action BeginChaseBtnClicked;

		/// <summary>
		/// root must not be null, because root.Game and root.ContentManager are read for the base
		/// constructor before any other step runs.
		/// </summary>
		public PopupsChiliChasePopupsCrmCompleteViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace ("Constructor");
			// The bounds are copied before root is added as a child, so this node matches the area
			// of the subtree it wraps.
			BoundingRect = root.BoundingRect;
 			AddChild(root);
			// Runs after AddChild, so if a lookup throws, the exception leaves the constructor
			// with root already attached as a child.
			InitializeComponent(root);
		}		

		/// <summary>
		/// Adds only a trace line; all real initialization work is left to the base class.
		/// </summary>
		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");
			base.OnInitialize ();
		}

		/// <summary>
		/// Adds only a trace line; the click handlers are removed in Dispose, not here.
		/// </summary>
		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			base.OnDeinitialize ();
		}
		
		/// <summary>
		/// Each lookup uses BfSearch with the node's name in the scene, and a null result throws
		/// straight away. So renaming a node in the scene breaks construction until the string here
		/// matches again. winController must be resolved before its three descendants, because they
		/// are searched inside it. The click handlers are attached only after every lookup has
		/// succeeded, so a failed lookup leaves no handler attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			// ShareChb
			_shareChb = _root.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			
			// logo
			_logo = _root.BfSearch<Node>("logo");
			if (_logo == null) throw new ViewVerificationException("Can not find field _logo");
			
			// BeginChaseBtn
			_beginChaseBtn = _root.BfSearch<ButtonNode>("BeginChaseBtn");
			if (_beginChaseBtn == null) throw new ViewVerificationException("Can not find field _beginChaseBtn");
			
			// winController
			_winController = _root.BfSearch<Node>("winController");
			if (_winController == null) throw new ViewVerificationException("Can not find field _winController");
			
			// boosterCount
			_boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
			if (_boosterCount == null) throw new ViewVerificationException("Can not find field _boosterCount");
			
			// boosterHolder
			_boosterHolder = _winController.BfSearch<Node>("boosterHolder");
			if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
			
			// WinTxt
			_winTxt = _winController.BfSearch<BitmapTextNode>("WinTxt");
			if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
			
			// pepperStates
			_pepperStates = _root.BfSearch<Node>("pepperStates");
			if (_pepperStates == null) throw new ViewVerificationException("Can not find field _pepperStates");
			
			// indicator_2
			_indicator_2 = _root.BfSearch<Node>("indicator_2");
			if (_indicator_2 == null) throw new ViewVerificationException("Can not find field _indicator_2");
			
			// indicator_1
			_indicator_1 = _root.BfSearch<Node>("indicator_1");
			if (_indicator_1 == null) throw new ViewVerificationException("Can not find field _indicator_1");
			
			// indicator_0
			_indicator_0 = _root.BfSearch<Node>("indicator_0");
			if (_indicator_0 == null) throw new ViewVerificationException("Can not find field _indicator_0");


			// ShareChb
			_shareChb.Clicked += OnShareChbClicked;
			
			// BeginChaseBtn
			_beginChaseBtn.Clicked += OnBeginChaseBtnClicked;
	   }

		/// <summary>
		/// The lambda reads _shareChb when it runs, not when it is handed to MarshalAsync, so it
		/// uses whatever node the field holds at that moment.
		/// </summary>
		public void ShareChb_up()
		{
			Log.Info ("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}

		/// <summary>
		/// With the default marshal=true, the send goes through ContextMarshaller.Marshal and is
		/// logged. With marshal=false, both the log line and the marshaller are skipped, and the
		/// event is sent on the calling thread.
		/// </summary>
		public void ShareChb_up_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event ShareChb up");
				ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
			} else {
				_shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Same pattern as ShareChb_up, with the event name "hide" sent to the checkbox's state
		/// machine.
		/// </summary>
		public void ShareChb_hide()
		{
			Log.Info ("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}

		public void ShareChb_hide_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event ShareChb hide");
				ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
			} else {
				_shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The logo accepts three heat events in this class, "mild", "medium" and "hot"; each has
		/// an async form and a _Sync form.
		/// </summary>
		public void logo_medium()
		{
			Log.Info ("Sending event logo medium");
			ContextMarshaller.MarshalAsync(Game, () => _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
		}

		/// <summary>
		/// Passing marshal=false sends "medium" directly and writes no log entry.
		/// </summary>
		public void logo_medium_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event logo medium");
				ContextMarshaller.Marshal(Game, () => _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
			} else {
				_logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
			}
		}

		public void logo_hot()
		{
			Log.Info ("Sending event logo hot");
			ContextMarshaller.MarshalAsync(Game, () => _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
		}

		public void logo_hot_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event logo hot");
				ContextMarshaller.Marshal(Game, () => _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
			} else {
				_logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
			}
		}

		/// <summary>
		/// Sends "mild" through MarshalAsync, the same way as logo_medium and logo_hot.
		/// </summary>
		public void logo_mild()
		{
			Log.Info ("Sending event logo mild");
			ContextMarshaller.MarshalAsync(Game, () => _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
		}

		public void logo_mild_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event logo mild");
				ContextMarshaller.Marshal(Game, () => _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
			} else {
				_logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
			}
		}

		/// <summary>
		/// Sends "one_booster" to winController. "regular" is the only other event this class sends
		/// to that node.
		/// </summary>
		public void winController_one_booster()
		{
			Log.Info ("Sending event winController one_booster");
			ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
		}

		/// <summary>
		/// Passing marshal=false sends directly on the calling thread, without logging.
		/// </summary>
		public void winController_one_booster_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event winController one_booster");
				ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
			} else {
				_winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
			}
		}

		/// <summary>
		/// Sends "regular" to winController through MarshalAsync.
		/// </summary>
		public void winController_regular()
		{
			Log.Info ("Sending event winController regular");
			ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
		}

		public void winController_regular_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event winController regular");
				ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
			} else {
				_winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
			}
		}

		/// <summary>
		/// pepperStates takes the same three event names as the logo and the indicators.
		/// </summary>
		public void pepperStates_medium()
		{
			Log.Info ("Sending event pepperStates medium");
			ContextMarshaller.MarshalAsync(Game, () => _pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
		}

		public void pepperStates_medium_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event pepperStates medium");
				ContextMarshaller.Marshal(Game, () => _pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
			} else {
				_pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
			}
		}

		public void pepperStates_hot()
		{
			Log.Info ("Sending event pepperStates hot");
			ContextMarshaller.MarshalAsync(Game, () => _pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
		}

		/// <summary>
		/// Passing marshal=false sends "hot" directly and writes no log entry.
		/// </summary>
		public void pepperStates_hot_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event pepperStates hot");
				ContextMarshaller.Marshal(Game, () => _pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
			} else {
				_pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
			}
		}

		public void pepperStates_mild()
		{
			Log.Info ("Sending event pepperStates mild");
			ContextMarshaller.MarshalAsync(Game, () => _pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
		}

		public void pepperStates_mild_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event pepperStates mild");
				ContextMarshaller.Marshal(Game, () => _pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
			} else {
				_pepperStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
			}
		}

		/// <summary>
		/// Each of indicator_0, indicator_1 and indicator_2 has its own six methods, and each
		/// method targets only its own node. To set all three indicators, a caller makes three
		/// separate calls.
		/// </summary>
		public void indicator_2_medium()
		{
			Log.Info ("Sending event indicator_2 medium");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
		}

		public void indicator_2_medium_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_2 medium");
				ContextMarshaller.Marshal(Game, () => _indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
			} else {
				_indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
			}
		}

		public void indicator_2_hot()
		{
			Log.Info ("Sending event indicator_2 hot");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
		}

		public void indicator_2_hot_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_2 hot");
				ContextMarshaller.Marshal(Game, () => _indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
			} else {
				_indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
			}
		}

		public void indicator_2_mild()
		{
			Log.Info ("Sending event indicator_2 mild");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
		}

		public void indicator_2_mild_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_2 mild");
				ContextMarshaller.Marshal(Game, () => _indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
			} else {
				_indicator_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
			}
		}

		/// <summary>
		/// Same pattern as the indicator_2 methods, applied to _indicator_1.
		/// </summary>
		public void indicator_1_medium()
		{
			Log.Info ("Sending event indicator_1 medium");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
		}

		public void indicator_1_medium_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_1 medium");
				ContextMarshaller.Marshal(Game, () => _indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
			} else {
				_indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
			}
		}

		public void indicator_1_hot()
		{
			Log.Info ("Sending event indicator_1 hot");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
		}

		public void indicator_1_hot_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_1 hot");
				ContextMarshaller.Marshal(Game, () => _indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
			} else {
				_indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
			}
		}

		public void indicator_1_mild()
		{
			Log.Info ("Sending event indicator_1 mild");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
		}

		public void indicator_1_mild_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_1 mild");
				ContextMarshaller.Marshal(Game, () => _indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
			} else {
				_indicator_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
			}
		}

		/// <summary>
		/// Same pattern as the indicator_2 methods, applied to _indicator_0.
		/// </summary>
		public void indicator_0_medium()
		{
			Log.Info ("Sending event indicator_0 medium");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
		}

		public void indicator_0_medium_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_0 medium");
				ContextMarshaller.Marshal(Game, () => _indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
			} else {
				_indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
			}
		}

		public void indicator_0_hot()
		{
			Log.Info ("Sending event indicator_0 hot");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
		}

		public void indicator_0_hot_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_0 hot");
				ContextMarshaller.Marshal(Game, () => _indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
			} else {
				_indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
			}
		}

		public void indicator_0_mild()
		{
			Log.Info ("Sending event indicator_0 mild");
			ContextMarshaller.MarshalAsync(Game, () => _indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
		}

		/// <summary>
		/// Passing marshal=false sends "mild" directly and writes no log entry.
		/// </summary>
		public void indicator_0_mild_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info ("Sending event indicator_0 mild");
				ContextMarshaller.Marshal(Game, () => _indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
			} else {
				_indicator_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
			}
		}

		/// <summary>
		/// Attached to _shareChb.Clicked in InitializeComponent. An override that does not call
		/// base stops ShareChbClicked from being raised. With no subscribers, the call only logs.
		/// </summary>
		protected virtual void OnShareChbClicked ()
		{
			Log.Info ("ShareChbClicked");
			if(ShareChbClicked != null)
			{
				ShareChbClicked();
			}
		}

		/// <summary>
		/// Attached to _beginChaseBtn.Clicked. It logs and then raises BeginChaseBtnClicked if
		/// anyone has subscribed.
		/// </summary>
		protected virtual void OnBeginChaseBtnClicked ()
		{
			Log.Info ("BeginChaseBtnClicked");
			if(BeginChaseBtnClicked != null)
			{
				BeginChaseBtnClicked();
			}
		}

		/// <summary>
		/// The null checks let Dispose run even when the fields were never assigned. The handlers
		/// are removed before base.Dispose, so later clicks on those nodes no longer reach this
		/// object's events.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace ("Dispose");
					// ShareChb
		if (_shareChb != null)
			_shareChb.Clicked -= OnShareChbClicked;
			
			// BeginChaseBtn
		if (_beginChaseBtn != null)
			_beginChaseBtn.Clicked -= OnBeginChaseBtnClicked;

			// Base disposal runs last, after both click handlers have been detached.
			base.Dispose(disposing);
		}
	}
}
