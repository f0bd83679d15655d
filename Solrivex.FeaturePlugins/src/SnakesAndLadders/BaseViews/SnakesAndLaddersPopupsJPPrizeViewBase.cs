/*
 * Wraps a loaded scene node as a jackpot prize popup view. The constructor adopts the given root
 * as a child and copies its bounds. It then finds five named descendants by breadth-first search
 * and throws ViewVerificationException as soon as one is missing. The shortcut methods send fixed
 * string events to those descendants' state machines, either through ContextMarshaller or
 * directly. Button clicks pass through virtual handlers to the public collectBtnClicked and
 * closeBtnClicked events, and Dispose removes those click subscriptions.
 */
using System;

using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;
using Solrivex.Shared;

using Solrivex.Features;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    public class SnakesAndLaddersPopupsJPPrizeViewBase : Node
    {
		public Node SceneRoot { get { return _root; } }
        protected Node _root;

		public Node Modes { get { return _modes; } }
        protected Node _modes;

		public Node JpLbl { get { return _jpLbl; } }
        protected Node _jpLbl;

		public BitmapTextNode JpTxt { get { return _jpTxt; } }
        protected BitmapTextNode _jpTxt;

		public ButtonNode CollectBtn { get { return _collectBtn; } }
        protected ButtonNode _collectBtn;

		public ButtonNode CloseBtn { get { return _closeBtn; } }
        protected ButtonNode _closeBtn;

		#region Construction and Initialization

		/// <summary>
		/// The base constructor takes Game and ContentManager from root, so a null root throws
		/// before any of this body runs. InitializeComponent comes after AddChild, so every lookup
		/// searches the subtree that now hangs under this view.
		/// </summary>
		public SnakesAndLaddersPopupsJPPrizeViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Each lookup is checked right away, so the first missing name stops construction. The
		/// click handlers are attached only after all five lookups succeed, so a failed lookup
		/// leaves no button subscribed to this view.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_jpLbl = _root.BfSearch<Node>("jpLbl");
			if (_jpLbl == null) throw new ViewVerificationException("Can not find field _jpLbl");
			_jpTxt = _root.BfSearch<BitmapTextNode>("jpTxt");
			if (_jpTxt == null) throw new ViewVerificationException("Can not find field _jpTxt");
			_collectBtn = _root.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
			_closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			_collectBtn.Clicked += OncollectBtnClicked; 
			_closeBtn.Clicked += OncloseBtnClicked; 
		}

		#endregion

		#region Event Shortcuts

		/// <summary>
		/// MarshalAsync's result is discarded and the method returns void, so a caller cannot tell
		/// when the "hide" event reaches the Modes state machine.
		/// </summary>
		public void Modes_hide() 
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game,  () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
		}
		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal and is logged. With
		/// marshal false it runs on the caller's thread and nothing is logged. Every other _Sync
		/// shortcut below follows this same pattern.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show() 
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game,  () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
		}
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// The four jpLbl shortcuts differ only in the event string: jpTxt_grand, jpTxt_major,
		/// jpTxt_minor or jpTxt_mini. None of them sets the jpTxt text, which callers reach through
		/// JpTxt.
		/// </summary>
		public void jpLbl_jpTxt_grand() 
		{
			Log.Info("Sending event jpLbl jpTxt_grand");
			ContextMarshaller.MarshalAsync(Game,  () => { _jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_grand")); });
		}
		public void jpLbl_jpTxt_grand_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event jpLbl jpTxt_grand");
				ContextMarshaller.Marshal(Game, () => { _jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_grand")); });
			}
			else
			{
				_jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_grand"));
			}
		}

		public void jpLbl_jpTxt_major() 
		{
			Log.Info("Sending event jpLbl jpTxt_major");
			ContextMarshaller.MarshalAsync(Game,  () => { _jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_major")); });
		}
		public void jpLbl_jpTxt_major_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event jpLbl jpTxt_major");
				ContextMarshaller.Marshal(Game, () => { _jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_major")); });
			}
			else
			{
				_jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_major"));
			}
		}

		public void jpLbl_jpTxt_minor() 
		{
			Log.Info("Sending event jpLbl jpTxt_minor");
			ContextMarshaller.MarshalAsync(Game,  () => { _jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_minor")); });
		}
		public void jpLbl_jpTxt_minor_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event jpLbl jpTxt_minor");
				ContextMarshaller.Marshal(Game, () => { _jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_minor")); });
			}
			else
			{
				_jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_minor"));
			}
		}

		public void jpLbl_jpTxt_mini() 
		{
			Log.Info("Sending event jpLbl jpTxt_mini");
			ContextMarshaller.MarshalAsync(Game,  () => { _jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_mini")); });
		}
		public void jpLbl_jpTxt_mini_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event jpLbl jpTxt_mini");
				ContextMarshaller.Marshal(Game, () => { _jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_mini")); });
			}
			else
			{
				_jpLbl.StateMachine.SendEvent(new ParamEvent<string>("jpTxt_mini"));
			}
		}

		/// <summary>
		/// The sound events go to the button node's own state machine, not to the root. The
		/// collectBtn and closeBtn pairs below differ only in the target button.
		/// </summary>
		public void collectBtn_sound_play() 
		{
			Log.Info("Sending event collectBtn sound_play");
			ContextMarshaller.MarshalAsync(Game,  () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
		}
		public void collectBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn sound_play");
				ContextMarshaller.Marshal(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void collectBtn_sound_stop() 
		{
			Log.Info("Sending event collectBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game,  () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
		}
		public void collectBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		public void closeBtn_sound_play() 
		{
			Log.Info("Sending event closeBtn sound_play");
			ContextMarshaller.MarshalAsync(Game,  () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
		}
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void closeBtn_sound_stop() 
		{
			Log.Info("Sending event closeBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game,  () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
		}
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		#endregion

		#region Events
		/// <summary>
		/// Raised with no arguments from OncollectBtnClicked each time the collect button's Clicked
		/// fires.
		/// </summary>
		public event Action collectBtnClicked;

		public event Action closeBtnClicked;

		#endregion

		#region Event Handlers

		/// <summary>
		/// The null check skips the call when nothing has subscribed. An override that does not
		/// call this base method stops collectBtnClicked from being raised.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");

			if (collectBtnClicked != null)
			{
				collectBtnClicked();
			}
		}

		/// <summary>
		/// Mirrors OncollectBtnClicked for the close button. An override has the same effect on
		/// closeBtnClicked.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");

			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		#endregion

		#region Dispose
		/// <summary>
		/// Removes the two Clicked subscriptions added in InitializeComponent before base disposal
		/// runs. The null checks let this run even when a button field was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;; 
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;; 

			base.Dispose(disposing);
		}
		#endregion
		
		/// <summary>
		/// A single static logger serves every instance and every Log call above. As a static
		/// initializer, it is set before any instance constructor can use it.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersPopupsJPPrizeViewBase");
	}
}
