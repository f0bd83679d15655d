/*
 * Wraps a prebuilt info popup node. The constructor adds it as a child, finds the page node and
 * the closeBtn, back and next buttons beneath root, and forwards each button's Clicked to a
 * matching public Action event. The remaining public methods come in pairs that each send one
 * fixed string event to one found node's state machine. The plain version hands the send to
 * ContextMarshaller.MarshalAsync. The _Sync version uses ContextMarshaller.Marshal or, with
 * marshal false, sends directly. Dispose detaches the three Clicked handlers.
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
    public class PlinGoPopupsInfoViewBase : Node
    {
		/// <summary>
		/// _page's state machine receives the page_* events, while each button field receives its
		/// own up, dis and sound events.
		/// </summary>
		protected Node _root;
		protected Node _page;
		protected ButtonNode _closeBtn;
		protected ButtonNode _back;
		protected ButtonNode _next;
	
	
		/// <summary>
		/// These return the fields set in InitializeComponent, which are non-null after
		/// construction because a missing node makes the constructor throw.
		/// </summary>
		public Node SceneRoot {
			get { return _root; }
		}
		public Node Page {
			get { return _page; }
		}
		public ButtonNode CloseBtn {
			get { return _closeBtn; }
		}
		public ButtonNode Back {
			get { return _back; }
		}
		public ButtonNode Next {
			get { return _next; }
		}
	
	
		/// <summary>
		/// Each event is raised by its virtual On...Clicked handler when the matching button fires
		/// Clicked, and nothing happens when no subscriber is attached.
		/// </summary>
		public event Action closeBtnClicked;
		public event Action backClicked;
		public event Action nextClicked;
	
	
		/// <summary>
		/// Root is added as a child before InitializeComponent, so a failed lookup throws with root
		/// already attached to this node.
		/// </summary>
		public PlinGoPopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager) {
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
		/// All four nodes are searched from root in the order page, closeBtn, back, next, and the
		/// first null result throws ViewVerificationException. Clicked handlers are attached only
		/// once every lookup has succeeded, so a failed constructor leaves no subscriptions.
		/// </summary>
		private void InitializeComponent(Node root) {
			this._root = root;
			this._page = _root.BfSearch<Node>("page");
			if (_page == null)
				throw new ViewVerificationException ("Can not find field _page");
			this._closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException ("Can not find field _closeBtn");
			this._back = _root.BfSearch<ButtonNode>("back");
			if (_back == null)
				throw new ViewVerificationException ("Can not find field _back");
			this._next = _root.BfSearch<ButtonNode>("next");
			if (_next == null)
				throw new ViewVerificationException ("Can not find field _next");
			
			_closeBtn.Clicked += OncloseBtnClicked;
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
		}
	
		/// <summary>
		/// Hands the page_1_0 send to MarshalAsync along with Game. The caller picks which page
		/// event to send, and this class keeps no field recording the current page.
		/// </summary>
		public void page_page_1_0() {
			Log.Info ("Sending event page page_1_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")); });
		}
		
		/// <summary>
		/// With marshal true, the default, the send goes through Marshal with a log line. With
		/// false, SendEvent is called on the calling thread and nothing is logged. Every _Sync
		/// method in this class follows this shape.
		/// </summary>
		public void page_page_1_0_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event page page_1_0");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")); });
			} else {
				_page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"));
			}
		}
		
		public void page_page_0() {
			Log.Info ("Sending event page page_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")); });
		}
		
		public void page_page_0_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event page page_0");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")); });
			} else {
				_page.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
			}
		}
		
		public void page_page_0_1() {
			Log.Info ("Sending event page page_0_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _page.StateMachine.SendEvent(new ParamEvent<string>("page_0_1")); });
		}
		
		public void page_page_0_1_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event page page_0_1");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _page.StateMachine.SendEvent(new ParamEvent<string>("page_0_1")); });
			} else {
				_page.StateMachine.SendEvent(new ParamEvent<string>("page_0_1"));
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
		/// back and next each take up and dis through their own state machines. Nothing here links
		/// them to the page events, so the caller must keep the button states in step with the page
		/// it shows.
		/// </summary>
		public void back_up() {
			Log.Info ("Sending event back up");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _back.StateMachine.SendEvent(new ParamEvent<string>("up")); });
		}
		
		public void back_up_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event back up");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _back.StateMachine.SendEvent(new ParamEvent<string>("up")); });
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void back_dis() {
			Log.Info ("Sending event back dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _back.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
		}
		
		public void back_dis_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event back dis");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _back.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Sound events go to this button's own state machine, using the same sound_play and
		/// sound_stop strings as closeBtn and next.
		/// </summary>
		public void back_sound_play() {
			Log.Info ("Sending event back sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
		}
		
		public void back_sound_play_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event back sound_play");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void back_sound_stop() {
			Log.Info ("Sending event back sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
		}
		
		public void back_sound_stop_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event back sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// This sends the same dis string as back_dis but to next's state machine, so the two
		/// buttons change state independently.
		/// </summary>
		public void next_dis() {
			Log.Info ("Sending event next dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _next.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
		}
		
		public void next_dis_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event next dis");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _next.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void next_up() {
			Log.Info ("Sending event next up");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _next.StateMachine.SendEvent(new ParamEvent<string>("up")); });
		}
		
		public void next_up_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event next up");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _next.StateMachine.SendEvent(new ParamEvent<string>("up")); });
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void next_sound_play() {
			Log.Info ("Sending event next sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
		}
		
		public void next_sound_play_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event next sound_play");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void next_sound_stop() {
			Log.Info ("Sending event next sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate { _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
		}
		
		public void next_sound_stop_Sync(bool marshal = true) {
		    if(marshal) {
				Log.Info ("Sending event next sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, delegate { _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		
		/// <summary>
		/// Virtual hook for closeBtn's Clicked; a subclass override that omits this base call stops
		/// closeBtnClicked from being raised. OnbackClicked and OnnextClicked below work the same
		/// way.
		/// </summary>
		protected virtual void OncloseBtnClicked() {
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		protected virtual void OnbackClicked() {
			Log.Info("backClicked");
			if (backClicked != null) {
				backClicked();
			}
		}

		protected virtual void OnnextClicked() {
			Log.Info("nextClicked");
			if (nextClicked != null) {
				nextClicked();
			}
		}

		/// <summary>
		/// Mirrors the three += in InitializeComponent. The null checks cover fields that were
		/// never set because an earlier lookup threw.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_back != null) _back.Clicked -= OnbackClicked;
			if(_next != null) _next.Clicked -= OnnextClicked;
			base.Dispose(disposing);
		}
		/// <summary>
		/// The logger is static, so every instance logs under the same class-name string.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoPopupsInfoViewBase");
    }
} // namespace
