/* Generated content, do not modify, your changes will be lost */

using System;
using Solrivex.Features;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	/// <summary>
	/// Wraps a loaded scene subtree as a node: the root passed in becomes its only child, and the
	/// named descendants are looked up once, kept in fields and exposed through read-only
	/// properties.
	/// </summary>
	public class RedBeardTreasurePopupsPOViewBase : Pulse.Scene.Node
	{
	
		/// <summary>
		/// A single static logger named after the class, shared by every instance.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePopupsPOViewBase");
		/// <summary>
		/// Holds the root passed to the constructor; the property SceneRoot returns it.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _buyBtn;
		protected BitmapTextNode _priceTxt;
		protected BitmapTextNode _cannonballsTxt;
		protected ButtonNode _closeBtn;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode BuyBtn { get { return _buyBtn; } }
		public BitmapTextNode PriceTxt { get { return _priceTxt; } }
		public BitmapTextNode CannonballsTxt { get { return _cannonballsTxt; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }

		public event Action buyBtnClicked;
		public event Action closeBtnClicked;

		/// <summary>
		/// The base node is created with the root's Game and ContentManager, and BoundingRect is
		/// copied so the wrapper covers the same area as the root. The root is added as a child
		/// before the lookups run, so if a name is missing the exception leaves the constructor
		/// after the root is already attached.
		/// </summary>
		public RedBeardTreasurePopupsPOViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
		    Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			
			this.InitializeComponent(root);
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
		/// Each lookup searches below an already found node: Modes under the root, priceTxt under
		/// buyBtn, and the rest under Modes, so the layout must keep that nesting. The first
		/// missing name throws ViewVerificationException with the field's name, and the click
		/// handlers are attached only after all five lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes"); if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_buyBtn = _modes.BfSearch<ButtonNode>("buyBtn"); if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt"); if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
			_cannonballsTxt = _modes.BfSearch<BitmapTextNode>("cannonballsTxt"); if (_cannonballsTxt == null) throw new ViewVerificationException("Can not find field _cannonballsTxt");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn"); if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			//component initialization
			_buyBtn.Clicked += OnbuyBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}
		
		/// <summary>
		/// Logs, then passes the send of the "hide" event to ContextMarshaller.MarshalAsync with
		/// Game as the context. Unlike the _Sync variant, this method always goes through the
		/// marshaller.
		/// </summary>
		public void Modes_hide() 
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide")));

		}

		/// <summary>
		/// With marshal true this logs and sends "hide" through ContextMarshaller.Marshal. With
		/// false it calls SendEvent directly on the caller's thread and writes no log entry.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide")));
			}

			else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide"));
			}
		}

		public void Modes_show() 
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("show")));

		}

		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("show")));
			}

			else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("show"));
			}
		}
		
		/// <summary>
		/// The sound events go to the buy button's own state machine, not to the one on Modes.
		/// </summary>
		public void buyBtn_sound_play() 
		{
			Log.Info("Sending event buyBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")));

		}

		public void buyBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event buyBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")));
			}

			else {
				_buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play"));
			}
		}

		public void buyBtn_sound_stop() 
		{
			Log.Info("Sending event buyBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")));

		}

		public void buyBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event buyBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")));
			}

			else {
				_buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop"));
			}
		}
		
		public void closeBtn_sound_play() 
		{
			Log.Info("Sending event closeBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")));

		}

		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event closeBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")));
			}

			else {
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play"));
			}
		}

		public void closeBtn_sound_stop() 
		{
			Log.Info("Sending event closeBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")));

		}

		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event closeBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")));
			}

			else {
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop"));
			}
		}
		
		/// <summary>
		/// Runs on every click of the buy button and raises buyBtnClicked only when it has
		/// subscribers. An override that does not call this base method stops the event from being
		/// raised.
		/// </summary>
		protected virtual void OnbuyBtnClicked() 
		{
			Log.Info("buyBtnClicked");
			if (buyBtnClicked != null) {
				buyBtnClicked();
			}
		}
		
		protected virtual void OncloseBtnClicked() 
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		/// <summary>
		/// Detaches both click handlers before base disposal. The null checks cover fields that
		/// were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			//Close the resources
			if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
