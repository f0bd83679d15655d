/*
 * Wraps a loaded scene node as a paged popup. The constructor adopts the node's bounds, attaches
 * the node as a child, and resolves Modes and, beneath it, closeBtn, page, back and next by name.
 * Clicks on the three buttons are forwarded as closeBtnClicked, backClicked and nextClicked, and
 * each handler is removed again in Dispose. The remaining public methods push string events into
 * state machines: show or default into Modes, and up or dis into back and next. Each comes as an
 * async-marshalled call plus a _Sync call that can skip ContextMarshaller. page is found and
 * exposed but is sent no events here.
 */
using System;
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public class BoardGamePopupsInfoViewBase : Node
	{
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected Node _page;
		protected ButtonNode _back;
		protected ButtonNode _next;
		
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public Node Page { get { return _page; } }
		public ButtonNode Back { get { return _back; } }
		public ButtonNode Next { get { return _next; } }
		public event Action closeBtnClicked;
		public event Action backClicked;
		public event Action nextClicked;

		/// <summary>
		/// root must be non-null, since root.Game is read while the base constructor arguments are
		/// evaluated. A missing child throws ViewVerificationException, so no instance is ever
		/// returned with an unset field.
		/// </summary>
		public BoardGamePopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor", null);

			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize", null);
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize", null);
			base.OnDeinitialize();
		}

		/// <summary>
		/// All five lookups run before any handler is attached, so if one fails and throws, none of
		/// the buttons has been subscribed yet. Every search starts at _modes, so the controls must
		/// sit under the Modes node.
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
			_page = _modes.BfSearch<Node>("page");
			if (_page == null)
				throw new ViewVerificationException("Can not find field _page");
			_back = _modes.BfSearch<ButtonNode>("back");
			if (_back == null)
				throw new ViewVerificationException("Can not find field _back");
			_next = _modes.BfSearch<ButtonNode>("next");
			if (_next == null)
				throw new ViewVerificationException("Can not find field _next");
			_closeBtn.Clicked += OncloseBtnClicked;
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
		}
		
		public void Modes_show()
		{
			Log.Info("Sending event Modes show", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void Modes_default()
		{
			Log.Info("Sending event Modes default", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// back and next each get an up and a dis event. Nothing here ties them to page, so the
		/// caller decides when each button receives up or dis.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up", null);
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void back_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back up", null);
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void back_dis()
		{
			Log.Info("Sending event back dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		public void back_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back dis", null);
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void next_dis()
		{
			Log.Info("Sending event next dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		public void next_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next dis", null);
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void next_up()
		{
			Log.Info("Sending event next up", null);
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void next_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next up", null);
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked", null);
			closeBtnClicked?.Invoke();
		}
		
		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked", null);
			backClicked?.Invoke();
		}
		
		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked", null);
			nextClicked?.Invoke();
		}
		
		/// <summary>
		/// Each handler is removed only if its button was found. The null checks let Dispose run
		/// for a view whose fields were not all set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose", null);
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			if (_back != null)
				_back.Clicked -= OnbackClicked;
			if (_next != null)
				_next.Clicked -= OnnextClicked;
			base.Dispose(disposing);
		}
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BoardGamePopupsInfoViewBase");
	}
}
