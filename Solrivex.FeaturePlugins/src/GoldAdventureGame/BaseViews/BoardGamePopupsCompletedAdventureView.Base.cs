/*
 * Wraps a prebuilt scene node as a popup view: the constructor copies the root's bounds, adopts it
 * as a child and looks up a "Modes" node with close and go buttons beneath it. Any lookup that
 * finds nothing throws ViewVerificationException, so the scene must contain all three. Button
 * clicks are re-raised as the closeBtnClicked and goBtnClicked events. The Modes_* methods send
 * "show" or "default" to the Modes state machine through the Game's context marshaller. Dispose
 * detaches the click handlers.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public class BoardGamePopupsCompletedAdventureViewBase : Node
	{
		protected Node _root;
		
		protected Node _modes;
		
		protected ButtonNode _closeBtn;
		
		protected ButtonNode _goBtn;
		
		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		
		public Node Modes
		{
			get
			{
				return _modes;
			}
		}
		
		public ButtonNode CloseBtn
		{
			get
			{
				return _closeBtn;
			}
		}
		
		public ButtonNode GoBtn
		{
			get
			{
				return _goBtn;
			}
		}
		
		public event Action closeBtnClicked;
		
		public event Action goBtnClicked;
		
		/// <summary>
		/// root must not be null, because root.Game is read before the body runs; root is already a
		/// child when a failed lookup throws.
		/// </summary>
		public BoardGamePopupsCompletedAdventureViewBase(Node root) : 
				base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			
			BoundingRect = root.BoundingRect;
			
			//
			// Add root node to this view node tree
			//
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
		/// Both buttons are searched under _modes, not _root, so they must sit inside the Modes
		/// subtree.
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
			_goBtn = _modes.BfSearch<ButtonNode>("goBtn");
			if (_goBtn == null)
				throw new ViewVerificationException("Can not find field _goBtn");
			_closeBtn.Clicked += OncloseBtnClicked;
			_goBtn.Clicked += OngoBtnClicked;
		}

		// StateTransitions

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public void Modes_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				// With marshal false the event goes straight to the state machine on the caller's
				// thread, bypassing ContextMarshaller.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public void Modes_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BoardGamePopupsCompletedAdventureViewBase");

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			// The null check stops a click with no subscribers from throwing
			// NullReferenceException.
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		protected virtual void OngoBtnClicked()
		{
			Log.Info("goBtnClicked");
			if (goBtnClicked != null)
			{
				goBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The guards cover a lookup that threw before the button field was set.
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_goBtn != null) _goBtn.Clicked -= OngoBtnClicked;
			
			base.Dispose(disposing);
		}
	}
}
