/*
 * Wraps a prebuilt scene subtree as a jackpot lobby view. The constructor adopts the given root
 * node, and InitializeComponent then looks up every named child, throwing if any is missing, and
 * wires the two scroll buttons to this class's click handlers. Callers read the jackpot texts and
 * boosted nodes through getter properties and subscribe to the two scroll events. They show or
 * hide each boosted node's multiplier by sending a named event to that node's state machine.
 * Dispose removes the button subscriptions before the base node is disposed.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
	public class JackpotLobbyViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Holds the constructor's root node, which is also attached as a child of this view; every
		/// lookup in InitializeComponent starts from it or from a node found under it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _pageIndicatorHolder;
		protected Pulse.Scene.BitmapTextNode _jackpotLevel;
		/// <summary>
		/// The scroll buttons are kept protected with no getters, so outside code learns of their
		/// clicks only through ScrollingRightBtnClicked and ScrollingLeftBtnClicked.
		/// </summary>
		protected Pulse.Scene.ButtonNode _scrollingRightBtn;
		protected Pulse.Scene.ButtonNode _scrollingLeftBtn;
		protected Pulse.Scene.Node _touch2;
		protected Pulse.Scene.Node _touch1;
		protected Pulse.Scene.Node _scrollingArea;
		protected Pulse.Scene.Node _minorBoosted;
		protected Pulse.Scene.BitmapTextNode _minorBoostedMultiplierText;
		protected Pulse.Scene.Node _grandBoosted;
		protected Pulse.Scene.BitmapTextNode _grandBoostedMultiplierText;
		protected Pulse.Scene.BitmapTextNode _majorValue;
		protected Pulse.Scene.BitmapTextNode _grandValue;
		protected Pulse.Scene.BitmapTextNode _minorValue;
		protected Pulse.Scene.Node _majorBoosted;
		protected Pulse.Scene.BitmapTextNode _majorBoostedMultiplierText;


		/// <summary>
		/// Read-only access to nodes found in InitializeComponent; since that method throws on any
		/// missing node, each of these is non-null right after construction.
		/// </summary>
		public Pulse.Scene.BitmapTextNode JackpotLevel  { get { return _jackpotLevel; } }
		public Pulse.Scene.Node MinorBoosted  { get { return _minorBoosted; } }
		public Pulse.Scene.BitmapTextNode MinorBoostedMultiplierText  { get { return _minorBoostedMultiplierText; } }
		public Pulse.Scene.Node GrandBoosted  { get { return _grandBoosted; } }
		public Pulse.Scene.BitmapTextNode GrandBoostedMultiplierText  { get { return _grandBoostedMultiplierText; } }
		public Pulse.Scene.BitmapTextNode MajorValue  { get { return _majorValue; } }
		public Pulse.Scene.BitmapTextNode GrandValue  { get { return _grandValue; } }
		public Pulse.Scene.BitmapTextNode MinorValue  { get { return _minorValue; } }
		public Pulse.Scene.Node MajorBoosted  { get { return _majorBoosted; } }
		public Pulse.Scene.BitmapTextNode MajorBoostedMultiplierText  { get { return _majorBoostedMultiplierText; } }

		public event System.Action ScrollingRightBtnClicked;
		public event System.Action ScrollingLeftBtnClicked;

		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("JackpotLobbyViewBase");
		
		/// <summary>
		/// Copies root's bounds so this wrapper reports the same rectangle, attaches root as a
		/// child, then looks up the named children. A failed lookup throws out of the constructor
		/// before any button handler has been attached.
		/// </summary>
		public JackpotLobbyViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Only adds a trace log around the base lifecycle call, as OnDeinitialize does.
		/// </summary>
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
		/// Fills each field by a typed BfSearch for a fixed node name and throws
		/// ViewVerificationException naming the field at the first node not found, so a scene
		/// lacking a node fails here rather than with a null reference later. The three
		/// MultiplierText nodes share one name, so each is searched under its own boosted parent.
		/// Click handlers are attached only after every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_pageIndicatorHolder = _root.BfSearch<Pulse.Scene.Node>("PageIndicatorHolder");
			if (_pageIndicatorHolder == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _pageIndicatorHolder");
			}
			_jackpotLevel = _root.BfSearch<Pulse.Scene.BitmapTextNode>("JackpotLevel");
			if (_jackpotLevel == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _jackpotLevel");
			}
			_scrollingRightBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ScrollingRightBtn");
			if (_scrollingRightBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingRightBtn");
			}
			_scrollingLeftBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ScrollingLeftBtn");
			if (_scrollingLeftBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingLeftBtn");
			}
			_touch2 = _root.BfSearch<Pulse.Scene.Node>("Touch2");
			if (_touch2 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touch2");
			}
			_touch1 = _root.BfSearch<Pulse.Scene.Node>("Touch1");
			if (_touch1 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touch1");
			}
			_scrollingArea = _root.BfSearch<Pulse.Scene.Node>("ScrollingArea");
			if (_scrollingArea == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingArea");
			}
			_minorBoosted = _root.BfSearch<Pulse.Scene.Node>("MinorBoosted");
			if (_minorBoosted == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _minorBoosted");
			}
			_minorBoostedMultiplierText = _minorBoosted.BfSearch<Pulse.Scene.BitmapTextNode>("MultiplierText");
			if (_minorBoostedMultiplierText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _minorBoostedMultiplierText");
			}
			_grandBoosted = _root.BfSearch<Pulse.Scene.Node>("GrandBoosted");
			if (_grandBoosted == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _grandBoosted");
			}
			_grandBoostedMultiplierText = _grandBoosted.BfSearch<Pulse.Scene.BitmapTextNode>("MultiplierText");
			if (_grandBoostedMultiplierText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _grandBoostedMultiplierText");
			}
			_majorValue = _root.BfSearch<Pulse.Scene.BitmapTextNode>("MajorValue");
			if (_majorValue == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _majorValue");
			}
			_grandValue = _root.BfSearch<Pulse.Scene.BitmapTextNode>("GrandValue");
			if (_grandValue == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _grandValue");
			}
			_minorValue = _root.BfSearch<Pulse.Scene.BitmapTextNode>("MinorValue");
			if (_minorValue == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _minorValue");
			}
			_majorBoosted = _root.BfSearch<Pulse.Scene.Node>("MajorBoosted");
			if (_majorBoosted == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _majorBoosted");
			}
			_majorBoostedMultiplierText = _majorBoosted.BfSearch<Pulse.Scene.BitmapTextNode>("MultiplierText");
			if (_majorBoostedMultiplierText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _majorBoostedMultiplierText");
			}

			{
				_scrollingRightBtn.Clicked += new System.Action(OnScrollingRightBtnClicked);
			}
			{
				_scrollingLeftBtn.Clicked += new System.Action(OnScrollingLeftBtnClicked);
			}
		}
		/// <summary>
		/// With marshal true, the default, it logs and hands Pulse.ContextMarshaller.Marshal a
		/// lambda that sends "show_multiplier" to the minor boosted node's state machine, using
		/// this view's Game. With false it sends the event directly in the caller's context and
		/// writes no log. The other five show and hide methods follow this same pattern for their
		/// own node and event name.
		/// </summary>
		public void MinorBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MinorBoosted show_multiplier");
				// The lambda reads the _minorBoosted field when it runs, not when it is created.
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _minorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier")); });
			}
			else
			{
				_minorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier"));
			}
		}

		/// <summary>
		/// Same two paths as the show method, but sends "hide_multiplier" to the minor boosted
		/// node.
		/// </summary>
		public void MinorBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MinorBoosted hide_multiplier");
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _minorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier")); });
			}
			else
			{
				_minorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier"));
			}
		}

		/// <summary>
		/// Same pattern for the grand boosted node: marshalled by default, direct when marshal is
		/// false.
		/// </summary>
		public void GrandBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GrandBoosted show_multiplier");
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _grandBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier")); });
			}
			else
			{
				_grandBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier"));
			}
		}

		public void GrandBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GrandBoosted hide_multiplier");
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _grandBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier")); });
			}
			else
			{
				_grandBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier"));
			}
		}

		/// <summary>
		/// Same pattern for the major boosted node.
		/// </summary>
		public void MajorBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MajorBoosted show_multiplier");
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _majorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier")); });
			}
			else
			{
				_majorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier"));
			}
		}

		public void MajorBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MajorBoosted hide_multiplier");
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _majorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier")); });
			}
			else
			{
				_majorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier"));
			}
		}


		/// <summary>
		/// Virtual so a subclass can react to the click itself; an override that skips this base
		/// method also stops the log and the public event. With no subscribers a click only logs.
		/// </summary>
		protected virtual void OnScrollingRightBtnClicked()
		{
			Log.Info("ScrollingRightBtnClicked");
			if (ScrollingRightBtnClicked != null)
			{
				ScrollingRightBtnClicked();
			}
		}

		protected virtual void OnScrollingLeftBtnClicked()
		{
			Log.Info("ScrollingLeftBtnClicked");
			if (ScrollingLeftBtnClicked != null)
			{
				ScrollingLeftBtnClicked();
			}
		}

		/// <summary>
		/// Each handler is removed through a newly built delegate to the same method, which matches
		/// because delegate equality compares target and method. The null checks stop Dispose from
		/// throwing on a field that was never set, and base.Dispose runs last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_scrollingRightBtn != null)
			{
				_scrollingRightBtn.Clicked -= new System.Action(OnScrollingRightBtnClicked);
			}
			if (_scrollingLeftBtn != null)
			{
				_scrollingLeftBtn.Clicked -= new System.Action(OnScrollingLeftBtnClicked);
			}
			base.Dispose(disposing);
		}
		#region Autogenerated
		/// <summary>
		/// These private helpers send the same state machine events as the public _Sync methods,
		/// without logging or marshalling.
		/// </summary>
		private void _minorBoosted_show_multiplier_Sync()
		{
			_minorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier")); ;
		}

		private void _minorBoosted_hide_multiplier_Sync()
		{
			_minorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier")); ;
		}

		private void _grandBoosted_show_multiplier_Sync()
		{
			_grandBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier")); ;
		}

		private void _grandBoosted_hide_multiplier_Sync()
		{
			_grandBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier")); ;
		}

		private void _majorBoosted_show_multiplier_Sync()
		{
			_majorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_multiplier")); ;
		}

		private void _majorBoosted_hide_multiplier_Sync()
		{
			_majorBoosted.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_multiplier")); ;
		}

		#endregion

	}
}
