/*
 * Wraps a loaded scene node as a popup view. It adopts the node's bounds, makes the node a child,
 * finds the Modes node and the closeBtn beneath it by name, and turns clicks on closeBtn into the
 * closeBtnClicked event. Modes_show and Modes_default send the show or default string event to the
 * Modes state machine, either through ContextMarshaller or, for the _Sync variants with marshal
 * false, directly. Dispose detaches the click handler.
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
	public class BoardGamePopupsEndEventViewBase : Node
	{
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public event Action closeBtnClicked;

		/// <summary>
		/// root must be non-null, because root.Game is read while the base constructor arguments
		/// are evaluated, so a null root fails there. A missing Modes or closeBtn node throws
		/// ViewVerificationException from the constructor, so a view object never exists without
		/// both.
		/// </summary>
		public BoardGamePopupsEndEventViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// closeBtn is searched for under Modes, not under root, so a button placed elsewhere in
		/// the scene is not found and the constructor throws.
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
			_closeBtn.Clicked += OncloseBtnClicked;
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
		
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked", null);
			closeBtnClicked?.Invoke();
		}
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose", null);
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BoardGamePopupsEndEventViewBase");
	}
}
