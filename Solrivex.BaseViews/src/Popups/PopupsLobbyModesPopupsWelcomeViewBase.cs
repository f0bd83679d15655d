/*
 * Wraps a loaded welcome popup scene. The constructor adopts the root node, finds the Modes node
 * and the ok button inside it, and throws ViewVerificationException if either lookup returns null.
 * Clicking the button raises okBtnClicked through the overridable OnokBtnClicked, and Dispose
 * removes that subscription. Modes_hide and Modes_show send "hide" or "show" to the Modes state
 * machine. The plain variants use ContextMarshaller.MarshalAsync, and the Sync variants use
 * Marshal, or send directly when marshal is false.
 */
using MetroLog;

using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsLobbyModesPopupsWelcomeViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsLobbyModesPopupsWelcomeViewBase");

		protected Node _root;
		public Node SceneRoot { get { return _root; } }
		protected Node _modes;
		public Node Modes { get { return _modes; } }
		protected ButtonNode _okBtn;
		public ButtonNode OkBtn { get { return _okBtn; } }

		public event System.Action okBtnClicked;

		/// <summary>
		/// AddChild runs before the lookups, and any missing node aborts construction with an
		/// exception.
		/// </summary>
		public PopupsLobbyModesPopupsWelcomeViewBase(Node root) : base(root.Game, root.ContentManager)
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

		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");
			_okBtn.Clicked += OnokBtnClicked;
		}

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// The default marshal = true routes the send through ContextMarshaller.Marshal. Passing
		/// false sends on the calling thread and skips the log entry.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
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

		/// <summary>
		/// Subclasses that override this method must call base, or okBtnClicked will not fire.
		/// </summary>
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
			if (_okBtn != null)
			_okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}

	}
}
