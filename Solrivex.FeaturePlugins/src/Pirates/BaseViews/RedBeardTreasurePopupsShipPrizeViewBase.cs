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
	/// Wraps a prize popup subtree like the other popup views. It adds a prizeController node whose
	/// state machine takes "prizeController_cannonballs" and "prizeController_coins" events.
	/// </summary>
	public class RedBeardTreasurePopupsShipPrizeViewBase : Pulse.Scene.Node
	{
	
		/// <summary>
		/// A single static logger named after the class, shared by every instance.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePopupsShipPrizeViewBase");
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;
		protected Node _prizeController;
		protected BitmapTextNode _cannonballsTxt;
		protected BitmapTextNode _prizeTxt;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public ButtonNode OkBtn { get { return _okBtn; } }
		public Node PrizeController { get { return _prizeController; } }
		public BitmapTextNode CannonballsTxt { get { return _cannonballsTxt; } }
		public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }

		public event Action closeBtnClicked;
		public event Action okBtnClicked;

		/// <summary>
		/// Copies the root's bounds and adopts the root as a child before resolving names. A
		/// missing name therefore throws after AddChild has already run.
		/// </summary>
		public RedBeardTreasurePopupsShipPrizeViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// Buttons and prizeController are searched under Modes, while cannonballsTxt and prizeTxt
		/// are searched only under prizeController. Those two text nodes must therefore sit inside
		/// prizeController in the layout. Any null result throws ViewVerificationException, and
		/// handlers are attached only after all six lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes"); if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn"); if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn"); if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_prizeController = _modes.BfSearch<Node>("prizeController"); if (_prizeController == null) throw new ViewVerificationException("Can not find field _prizeController");
			_cannonballsTxt = _prizeController.BfSearch<BitmapTextNode>("cannonballsTxt"); if (_cannonballsTxt == null) throw new ViewVerificationException("Can not find field _cannonballsTxt");
			_prizeTxt = _prizeController.BfSearch<BitmapTextNode>("prizeTxt"); if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");

			//component initialization
			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}
		
		/// <summary>
		/// Logs and sends "hide" to the Modes state machine through ContextMarshaller.MarshalAsync
		/// with Game as the context.
		/// </summary>
		public void Modes_hide() 
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide")));

		}

		/// <summary>
		/// With marshal true this logs and uses ContextMarshaller.Marshal. With false it sends
		/// straight to the state machine without logging.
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
		/// The close button's sound events target that button's state machine.
		/// </summary>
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
		/// Same pattern as the close button, aimed at the ok button's state machine.
		/// </summary>
		public void okBtn_sound_play() 
		{
			Log.Info("Sending event okBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")));

		}

		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event okBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")));
			}

			else {
				_okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play"));
			}
		}

		public void okBtn_sound_stop() 
		{
			Log.Info("Sending event okBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")));

		}

		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event okBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")));
			}

			else {
				_okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop"));
			}
		}
		
		/// <summary>
		/// The event string itself begins with "prizeController_", so the method name repeats that
		/// prefix after the node name. The event goes to the prizeController state machine, not to
		/// Modes.
		/// </summary>
		public void prizeController_prizeController_cannonballs() 
		{
			Log.Info("Sending event prizeController prizeController_cannonballs");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("prizeController_cannonballs")));

		}

		/// <summary>
		/// With marshal false this sends "prizeController_cannonballs" directly and without
		/// logging. Otherwise it goes through ContextMarshaller.Marshal.
		/// </summary>
		public void prizeController_prizeController_cannonballs_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event prizeController prizeController_cannonballs");
				Pulse.ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("prizeController_cannonballs")));
			}

			else {
				_prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("prizeController_cannonballs"));
			}
		}
		
		/// <summary>
		/// Sends "prizeController_coins" to the prizeController state machine through MarshalAsync.
		/// </summary>
		public void prizeController_prizeController_coins() 
		{
			Log.Info("Sending event prizeController prizeController_coins");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("prizeController_coins")));

		}

		/// <summary>
		/// With marshal false this sends directly on the caller's thread. Otherwise it logs and
		/// uses Marshal.
		/// </summary>
		public void prizeController_prizeController_coins_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event prizeController prizeController_coins");
				Pulse.ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("prizeController_coins")));
			}

			else {
				_prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("prizeController_coins"));
			}
		}
		
		/// <summary>
		/// Raises closeBtnClicked only when someone has subscribed. Overrides must call this base
		/// method for the event to fire.
		/// </summary>
		protected virtual void OncloseBtnClicked() 
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null) {
				closeBtnClicked();
			}
		}
		
		/// <summary>
		/// Raises okBtnClicked only when it has subscribers. With none, the click is only logged.
		/// </summary>
		protected virtual void OnokBtnClicked() 
		{
			Log.Info("okBtnClicked");
			if (okBtnClicked != null) {
				okBtnClicked();
			}
		}

		/// <summary>
		/// Detaches both click handlers, guarding fields that may be unset, and then runs base
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			//Close the resources
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
