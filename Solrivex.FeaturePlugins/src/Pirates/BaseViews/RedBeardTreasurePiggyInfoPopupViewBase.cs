/*
 * Wraps a loaded scene subtree as a popup view with close, back, next and two dot buttons. The
 * constructor adds the given root as a child, finds each named node by breadth-first search, and
 * throws ViewVerificationException as soon as one is missing. Button Clicked events pass through
 * virtual On… handlers into plain public Action events. The public methods send named string
 * events to the state machines of the Modes, closeBtn, back and next nodes. Dispose detaches the
 * Clicked handlers before base disposal.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public class RedBeardTreasurePiggyInfoPopupViewBase : Node
	{
		/// <summary>
		/// One static logger is shared by all instances. Trace records lifecycle calls, and Info
		/// records clicks and marshalled state machine events.
		/// </summary>
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePiggyInfoPopupViewBase");

		#region Nodes tree
		/// <summary>
		/// SceneRoot
		/// </summary>
		protected Node _root;
		/// <summary>
		/// SceneRoot/Modes
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// SceneRoot/Modes/closeBtn
		/// </summary>
		protected ButtonNode _closeBtn;
		/// <summary>
		/// SceneRoot/Modes/page
		/// </summary>
		protected Node _page;
		/// <summary>
		/// SceneRoot/Modes/page/btnDot2
		/// </summary>
		protected ButtonNode _btnDot2;
		/// <summary>
		/// SceneRoot/Modes/page/btnDot1
		/// </summary>
		protected ButtonNode _btnDot1;
		/// <summary>
		/// SceneRoot/Modes/back
		/// </summary>
		protected ButtonNode _back;
		/// <summary>
		/// SceneRoot/Modes/next
		/// </summary>
		protected ButtonNode _next;
		#endregion

		#region Public fields
		/// <summary>
		/// Root node
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		public Node Modes
		{
			get { return _modes; }
		}
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}
		public Node Page
		{
			get { return _page; }
		}
		public ButtonNode BtnDot2
		{
			get { return _btnDot2; }
		}
		public ButtonNode BtnDot1
		{
			get { return _btnDot1; }
		}
		public ButtonNode Back
		{
			get { return _back; }
		}
		public ButtonNode Next
		{
			get { return _next; }
		}
		#endregion

		#region Events
		/// <summary>
		/// Each event fires with no arguments after its button's Clicked event. This happens only
		/// while the view's handlers are attached, from construction until Dispose.
		/// </summary>
		public event Action closeBtnClicked;
		public event Action btnDot2Clicked;
		public event Action btnDot1Clicked;
		public event Action backClicked;
		public event Action nextClicked;
		#endregion

		/// <summary>
		/// The root's Game and ContentManager are read in the base call before the body runs, so a
		/// null root fails there before anything is logged.
		/// </summary>
		public RedBeardTreasurePiggyInfoPopupViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copying the root's bounds makes this wrapper cover the same area as the content it
			// holds.
			BoundingRect = root.BoundingRect;
			base.AddChild(root);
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
		/// Lookup order matters. btnDot2 and btnDot1 are searched under _page, so _page must
		/// resolve first, while the other buttons are searched under _modes. Clicked handlers are
		/// attached only after every lookup succeeds, so a missing node throws before any
		/// subscription is made.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_page = _modes.BfSearch<Node>("page");
			if (_page == null) throw new ViewVerificationException("Can not find field _page");
			_btnDot2 = _page.BfSearch<ButtonNode>("btnDot2");
			if (_btnDot2 == null) throw new ViewVerificationException("Can not find field _btnDot2");
			_btnDot1 = _page.BfSearch<ButtonNode>("btnDot1");
			if (_btnDot1 == null) throw new ViewVerificationException("Can not find field _btnDot1");
			_back = _modes.BfSearch<ButtonNode>("back");
			if (_back == null) throw new ViewVerificationException("Can not find field _back");
			_next = _modes.BfSearch<ButtonNode>("next");
			if (_next == null) throw new ViewVerificationException("Can not find field _next");
			_closeBtn.Clicked += OncloseBtnClicked;
			_btnDot2.Clicked += OnbtnDot2Clicked;
			_btnDot1.Clicked += OnbtnDot1Clicked;
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
		}

		#region Generated State Machine API
		/// <summary>
		/// Passes the send to ContextMarshaller.MarshalAsync with the Game instead of touching the
		/// state machine directly. The string "show" is not checked here and must match an event
		/// the Modes state machine defines.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => 
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal rather than
		/// MarshalAsync. With false, the calling thread sends the event itself and nothing is
		/// logged.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => 
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				// Unmarshalled path: the caller's thread drives the state machine directly.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => 
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => 
					_modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// closeBtn receives only the sound events, while back and next also receive "up" and
		/// "dis".
		/// </summary>
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => 
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				ContextMarshaller.Marshal(Game, () => 
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => 
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => 
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// back and next accept the same event names, so each pair of methods differs only in the
		/// target node.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			ContextMarshaller.MarshalAsync(Game, () => 
				_back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void back_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back up");
				ContextMarshaller.Marshal(Game, () => 
					_back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void back_dis()
		{
			Log.Info("Sending event back dis");
			ContextMarshaller.MarshalAsync(Game, () => 
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void back_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back dis");
				ContextMarshaller.Marshal(Game, () => 
					_back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void back_play_sound()
		{
			Log.Info("Sending event back play_sound");
			ContextMarshaller.MarshalAsync(Game, () => 
				_back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void back_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back play_sound");
				ContextMarshaller.Marshal(Game, () => 
					_back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void back_stop_sound()
		{
			Log.Info("Sending event back stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => 
				_back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void back_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back stop_sound");
				ContextMarshaller.Marshal(Game, () => 
					_back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// Like every method here, this fires and forgets. Nothing reads the state machine's
		/// response or checks that "dis" exists on next.
		/// </summary>
		public void next_dis()
		{
			Log.Info("Sending event next dis");
			ContextMarshaller.MarshalAsync(Game, () => 
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void next_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next dis");
				ContextMarshaller.Marshal(Game, () => 
					_next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void next_up()
		{
			Log.Info("Sending event next up");
			ContextMarshaller.MarshalAsync(Game, () => 
				_next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void next_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next up");
				ContextMarshaller.Marshal(Game, () => 
					_next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void next_play_sound()
		{
			Log.Info("Sending event next play_sound");
			ContextMarshaller.MarshalAsync(Game, () => 
				_next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void next_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next play_sound");
				ContextMarshaller.Marshal(Game, () => 
					_next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void next_stop_sound()
		{
			Log.Info("Sending event next stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => 
				_next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void next_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next stop_sound");
				ContextMarshaller.Marshal(Game, () => 
					_next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		#endregion Generated State Machine API
		#region Generated code for handling UI events
		/// <summary>
		/// Overridable hook. A subclass that overrides it without calling base stops
		/// closeBtnClicked from firing. The null check skips raising when there are no subscribers.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		/// <summary>
		/// The dot buttons raise separate events with no index, so a subscriber tells the pages
		/// apart by which event it handles.
		/// </summary>
		protected virtual void OnbtnDot2Clicked()
		{
			Log.Info("btnDot2Clicked");
			if (btnDot2Clicked != null)
			{
				btnDot2Clicked();
			}
		}

		protected virtual void OnbtnDot1Clicked()
		{
			Log.Info("btnDot1Clicked");
			if (btnDot1Clicked != null)
			{
				btnDot1Clicked();
			}
		}

		/// <summary>
		/// back and next only relay the click. Any paging or enabling through back_dis or next_up
		/// is left to subscribers.
		/// </summary>
		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked");
			if (backClicked != null)
			{
				backClicked();
			}
		}

		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked");
			if (nextClicked != null)
			{
				nextClicked();
			}
		}
		#endregion

		#region IDisposable implementation
		/// <summary>
		/// Unhooks the five handlers that InitializeComponent attached, then hands the rest of
		/// disposal to the base node.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Each unsubscribe is guarded so that a field never assigned is skipped rather than
			// dereferenced.
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_btnDot2 != null) _btnDot2.Clicked -= OnbtnDot2Clicked;
			if (_btnDot1 != null) _btnDot1.Clicked -= OnbtnDot1Clicked;
			if (_back != null) _back.Clicked -= OnbackClicked;
			if (_next != null) _next.Clicked -= OnnextClicked;
			base.Dispose(disposing);
		}

		#endregion
	}
}
