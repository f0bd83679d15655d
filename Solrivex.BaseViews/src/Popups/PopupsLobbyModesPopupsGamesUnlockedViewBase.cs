/*
 * Wraps a loaded popup scene. The constructor takes ownership of the given root node, finds the
 * Modes node and its close and ok buttons, and throws ViewVerificationException if any of them is
 * missing. Button clicks pass through virtual handlers to the public closeBtnClicked and
 * okBtnClicked events, and Dispose detaches those handlers again. The Modes_* methods send a named
 * string event, "empty" or "show", to the Modes node's state machine. They do this through
 * ContextMarshaller with Game, or directly on the caller's thread in the Sync variants when
 * marshal is false.
 */
using MetroLog;

using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsLobbyModesPopupsGamesUnlockedViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsLobbyModesPopupsGamesUnlockedViewBase");

		protected Node _root;
		public Node SceneRoot { get { return _root; } }
		protected Node _modes;
		public Node Modes { get { return _modes; } }
		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		protected ButtonNode _okBtn;
		public ButtonNode OkBtn { get { return _okBtn; } }

		public event System.Action closeBtnClicked;
		public event System.Action okBtnClicked;

		/// <summary>
		/// The root's bounding rectangle is copied before the root is adopted as a child, and only
		/// then are the named nodes looked up. A missing node throws at this point, so a
		/// constructed instance has all three fields set.
		/// </summary>
		public PopupsLobbyModesPopupsGamesUnlockedViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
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
		/// Both buttons are looked up under _modes, not under the root, so they must sit inside the
		/// Modes node.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");
			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}

		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		public void Modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				// This unmarshalled path sends the event at once and writes no log entry.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			// With no subscriber, a click only produces the log line.
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null checks keep this from failing when a field was never assigned.
			if (_closeBtn != null)
			_closeBtn.Clicked -= OncloseBtnClicked;
			if (_okBtn != null)
			_okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}

	}
}
