/*
 * Wraps a prebuilt popup node. The constructor adds it as a child, finds the Modes node and the
 * okBtn and closeBtn buttons inside Modes, and forwards each button's Clicked to a public Action
 * event. Every other public method sends one fixed string event to one found node's state machine.
 * It does so through ContextMarshaller.MarshalAsync or, in the _Sync variants, through
 * ContextMarshaller.Marshal or directly. Dispose removes the Clicked subscriptions made during
 * construction.
 */
using System;
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Common.Util;
using Autofac;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{ 
    public class PlinGoPopupsEndCrmViewBase : Node
    {
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _okBtn;
		protected ButtonNode _closeBtn;
	
	
		public Node SceneRoot {
			get { return _root; }
		}
		public Node Modes {
			get { return _modes; }
		}
		public ButtonNode OkBtn {
			get { return _okBtn; }
		}
		public ButtonNode CloseBtn {
			get { return _closeBtn; }
		}
	
	
		public event Action okBtnClicked;
		public event Action closeBtnClicked;
	
	
		/// <summary>
		/// AddChild comes before InitializeComponent, so root is already attached to this node when
		/// a lookup fails and the constructor throws.
		/// </summary>
		public PlinGoPopupsEndCrmViewBase(Node root) : base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			

			base.OnInitialize();
		}
	
		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			
			
			
			base.OnDeinitialize();
		}
	

		
		/// <summary>
		/// Modes is searched from root, but both buttons are searched from Modes, so they must sit
		/// beneath that node. Each null result throws ViewVerificationException naming the field,
		/// and the Clicked handlers are attached only after all three lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root) {
			this._root = root;
			this._modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException ("Can not find field _modes");
			this._okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null)
				throw new ViewVerificationException ("Can not find field _okBtn");
			this._closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException ("Can not find field _closeBtn");
			
			_okBtn.Clicked += OnokBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}
	
		/// <summary>
		/// Hands the send of hide to MarshalAsync along with Game. The other non-Sync methods
		/// follow this same pattern for their own node and event string.
		/// </summary>
		public void Modes_hide() {
			Log.Info ("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
		}
		
		/// <summary>
		/// With marshal true, the default, the send goes through Marshal and is logged. With false,
		/// SendEvent runs directly on the calling thread and nothing is logged. Every _Sync method
		/// here has this shape.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void Modes_show() {
			Log.Info ("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
		}
		
		public void Modes_show_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void okBtn_sound_play() {
			Log.Info ("Sending event okBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
		}
		
		public void okBtn_sound_play_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event okBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void okBtn_sound_stop() {
			Log.Info ("Sending event okBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
		}
		
		public void okBtn_sound_stop_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event okBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		public void closeBtn_sound_play() {
			Log.Info ("Sending event closeBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
		}
		
		public void closeBtn_sound_play_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event closeBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void closeBtn_sound_stop() {
			Log.Info ("Sending event closeBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
		}
		
		public void closeBtn_sound_stop_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event closeBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		
		/// <summary>
		/// Virtual, so a subclass can change what a click does, and an override that skips this
		/// base call stops okBtnClicked from being raised. The null check skips raising when
		/// nothing is subscribed.
		/// </summary>
		protected virtual void OnokBtnClicked() {
			Log.Info("okBtnClicked");
			if (okBtnClicked != null) {
				okBtnClicked();
			}
		}

		protected virtual void OncloseBtnClicked() {
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		/// <summary>
		/// The null checks let Dispose run even when a lookup threw before a button field was set.
		/// Each -= pairs with a += in InitializeComponent, so the buttons stop calling into this
		/// view.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoPopupsEndCrmViewBase");
    }
} // namespace
