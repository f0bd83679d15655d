/*
 * Wraps a scene subtree loaded elsewhere as a privacy popup view: the constructor attaches the
 * given root as a child, finds a fixed set of named nodes under it and wires four button clicks.
 * After that, callers drive the popup by sending fixed string events to the state machines of the
 * root, the close button, the page, five platform text nodes and FbText. Each send comes in a
 * queued form and a _Sync form that can skip marshalling. The wired clicks come back out as four
 * public Action events through virtual handlers. Dispose removes the same four click handlers
 * before the base class tears the node down.
 */
using System;
using System.Diagnostics;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common;

namespace Solrivex.BaseViews.Popups
{
	//============================================================================================

	public class PopupsPrivacyGdprViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One static logger is shared by all instances of this view. Log lines do not tell
		/// instances apart.
		/// </summary>
		static MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPrivacyGdprViewBase");

		/// <summary>
		/// The fields are protected so derived views can reach the nodes. They are set once in
		/// InitializeComponent and not reassigned in this class.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Found by searching from the root itself, not from the page, so the OK button only has to
		/// be somewhere under the root. It is the first node looked up, so a scene without it fails
		/// construction before any other field is set.
		/// </summary>
		protected Pulse.Scene.ButtonNode _okBtn;
		/// <summary>
		/// Also searched from the root. Besides its Clicked handler, this button's own state
		/// machine is the target of the click_sound events sent further down, so one node carries
		/// both the click wiring and the sound states.
		/// </summary>
		protected Pulse.Scene.ButtonNode _closeBtn;
		/// <summary>
		/// The page must be assigned before the five platform text nodes and FbText, because their
		/// lookups start from _page rather than from the root. Moving those lookups above the page
		/// lookup would dereference a null field.
		/// </summary>
		protected Pulse.Scene.Node _page;
		/// <summary>
		/// Searched from _page, not from the root. This node receives the seven privacy, subscribe
		/// and fb combination events.
		/// </summary>
		protected Pulse.Scene.Node _androidTexts_no_cbx;
		/// <summary>
		/// Searched from _page with the name IOSTexts_no_cbx. It gets the same combination events
		/// as the other platform nodes plus att_restricted.
		/// </summary>
		protected Pulse.Scene.Node _iOSTexts_no_cbx;
		/// <summary>
		/// Searched from _page. It gets the same seven combination events as the Android node.
		/// </summary>
		protected Pulse.Scene.Node _uWPTexts_no_cbx;
		/// <summary>
		/// Searched from _page. Its senders below mirror the UWP ones and differ only in the target
		/// field.
		/// </summary>
		protected Pulse.Scene.Node _canvasTexts_no_cbx;
		/// <summary>
		/// Searched from _page with the lowercase name web_SATexts_no_cbx. The property and the
		/// sender method names are spelled differently.
		/// </summary>
		protected Pulse.Scene.Node _web_SATexts_no_cbx;
		/// <summary>
		/// Found under _page and then used as the search start for both link buttons, so it must be
		/// assigned before _termsLinkBtn and _privacyLinkBtn.
		/// </summary>
		protected Pulse.Scene.Node _fbText;
		/// <summary>
		/// Searched from _fbText, so the terms link has to sit inside FbText in the scene. Its
		/// Clicked is routed to OnTermsLinkBtnClicked.
		/// </summary>
		protected Pulse.Scene.ButtonNode _termsLinkBtn;
		/// <summary>
		/// Searched from _fbText like the terms link. Its Clicked is routed to
		/// OnPrivacyLinkBtnClicked.
		/// </summary>
		protected Pulse.Scene.ButtonNode _privacyLinkBtn;

		//--------------------------------
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		/// <summary>
		/// The properties have getters only, so outside code can read the nodes but not replace
		/// them. Derived classes can still write the protected fields directly.
		/// </summary>
		public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }
		/// <summary>
		/// Exposes the same node whose Clicked handler is attached in InitializeComponent. Adding
		/// handlers to it directly bypasses CloseBtnClicked and is not undone by Dispose.
		/// </summary>
		public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
		/// <summary>
		/// Returns the page node whose state machine the page_ senders target.
		/// </summary>
		public Pulse.Scene.Node Page { get { return _page; } }
		/// <summary>
		/// Gives access to the Android text node for code that needs more than the fixed event
		/// senders, such as reading its state.
		/// </summary>
		public Pulse.Scene.Node AndroidTexts_no_cbx { get { return _androidTexts_no_cbx; } }
		/// <summary>
		/// The property starts with a capital I, while the field starts with a lowercase i. Both
		/// refer to the node looked up as IOSTexts_no_cbx.
		/// </summary>
		public Pulse.Scene.Node IOSTexts_no_cbx { get { return _iOSTexts_no_cbx; } }
		/// <summary>
		/// Returns the UWP text node searched from _page.
		/// </summary>
		public Pulse.Scene.Node UWPTexts_no_cbx { get { return _uWPTexts_no_cbx; } }
		/// <summary>
		/// Returns the Canvas text node searched from _page.
		/// </summary>
		public Pulse.Scene.Node CanvasTexts_no_cbx { get { return _canvasTexts_no_cbx; } }
		/// <summary>
		/// The property name starts with a capital W, but the scene lookup uses web_SATexts_no_cbx.
		/// The lookup string, not this name, is what the scene has to match.
		/// </summary>
		public Pulse.Scene.Node Web_SATexts_no_cbx { get { return _web_SATexts_no_cbx; } }
		/// <summary>
		/// Returns the container of the two link buttons. This is also the node the FbText_ senders
		/// drive.
		/// </summary>
		public Pulse.Scene.Node FbText { get { return _fbText; } }
		/// <summary>
		/// Exposes the terms link button. Subscribing to TermsLinkBtnClicked avoids touching the
		/// button's own event.
		/// </summary>
		public Pulse.Scene.ButtonNode TermsLinkBtn { get { return _termsLinkBtn; } }
		/// <summary>
		/// Exposes the privacy link button found inside FbText.
		/// </summary>
		public Pulse.Scene.ButtonNode PrivacyLinkBtn { get { return _privacyLinkBtn; } }
		

		/// <summary>
		/// The game and content manager come from the supplied root, so root must not be null. A
		/// null root fails before anything is logged.
		/// </summary>
		public PopupsPrivacyGdprViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{	
			// This line is written before the bounding rect, the child attach and the lookups. A
			// construction that later fails on a missing node still leaves this Constructor line
			// in the trace.
			Log.Trace("Constructor");
			// The view takes the root's bounding rect, so layout around the popup uses the size of
			// the loaded scene rather than a default.
			this.BoundingRect = root.BoundingRect;			
			// The root is attached as a child before the lookup runs. If InitializeComponent
			// throws a ViewVerificationException, the root has already been added to this node.
			base.AddChild(root);
			// All fields are filled and all click handlers are attached here, inside the
			// constructor. Every public member after construction can assume non-null nodes.
			InitializeComponent(root);
		}

		//--------------------------------
		protected override void OnInitialize()
		{
			// The trace line comes before the base step, so it is written before any
			// initialization work the base class does.
			Log.Trace("OnInitialize");
			// The base call has to stay. Without it the node would skip its normal initialization.
			base.OnInitialize();
		}

		/// <summary>
		/// Overridden only to trace the lifecycle. The base call must stay so the node
		/// deinitializes normally.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// Mirrors OnInitialize, so the two trace lines bracket the period in which the node is
			// active.
			Log.Trace("OnDeinitialize");
			// Kept after the trace line, so the log entry exists even if the base deinitialization
			// throws.
			base.OnDeinitialize();
		}

		//--------------------------------
		void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn"); if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn"); if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_page = _root.BfSearch<Pulse.Scene.Node>("page"); if (_page == null) throw new ViewVerificationException("Can not find field _page");
			_androidTexts_no_cbx = _page.BfSearch<Pulse.Scene.Node>("AndroidTexts_no_cbx"); if (_androidTexts_no_cbx == null) throw new ViewVerificationException("Can not find field _androidTexts_no_cbx");
			_iOSTexts_no_cbx = _page.BfSearch<Pulse.Scene.Node>("IOSTexts_no_cbx"); if (_iOSTexts_no_cbx == null) throw new ViewVerificationException("Can not find field _iOSTexts_no_cbx");
			_uWPTexts_no_cbx = _page.BfSearch<Pulse.Scene.Node>("UWPTexts_no_cbx"); if (_uWPTexts_no_cbx == null) throw new ViewVerificationException("Can not find field _uWPTexts_no_cbx");
			_canvasTexts_no_cbx = _page.BfSearch<Pulse.Scene.Node>("CanvasTexts_no_cbx"); if (_canvasTexts_no_cbx == null) throw new ViewVerificationException("Can not find field _canvasTexts_no_cbx");
			_web_SATexts_no_cbx = _page.BfSearch<Pulse.Scene.Node>("web_SATexts_no_cbx"); if (_web_SATexts_no_cbx == null) throw new ViewVerificationException("Can not find field _web_SATexts_no_cbx");
			_fbText = _page.BfSearch<Pulse.Scene.Node>("FbText"); if (_fbText == null) throw new ViewVerificationException("Can not find field _fbText");
			_termsLinkBtn = _fbText.BfSearch<Pulse.Scene.ButtonNode>("TermsLinkBtn"); if (_termsLinkBtn == null) throw new ViewVerificationException("Can not find field _termsLinkBtn");
			_privacyLinkBtn = _fbText.BfSearch<Pulse.Scene.ButtonNode>("PrivacyLinkBtn"); if (_privacyLinkBtn == null) throw new ViewVerificationException("Can not find field _privacyLinkBtn");

			//Add event handlers
			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_termsLinkBtn.Clicked += OnTermsLinkBtnClicked;
			_privacyLinkBtn.Clicked += OnPrivacyLinkBtnClicked;

		}


		/// <summary>
		/// Every event sender below follows one pattern with two forms. The plain form logs and
		/// then queues the state-machine event through Game.MarshalAsync. The _Sync form goes
		/// through Game.Marshal when marshal is true. When marshal is false, it sends the event
		/// directly on the calling thread and writes no log line.
		/// </summary>
		public void Root_lobby() 
		{
			// The Info line is written at once on the calling thread. The state machine is touched
			// only later, when the queued action runs.
			Log.Info("Sending event Root lobby");
			// The lambda captures this and reads _root.StateMachine when it runs, not when
			// Root_lobby is called. A new ParamEvent is created for every send.
			this.Game.MarshalAsync(() => _root.StateMachine.SendEvent(new ParamEvent<string>("lobby")));
		}
		/// <summary>
		/// Passing marshal false is meant for callers already running where the state machine may
		/// be touched. The event string must match a transition name in the scene; the code here
		/// does no check.
		/// </summary>
		public void Root_lobby_Sync(bool marshal = true)
		{
			// Logging happens only on the marshalled branch. Direct sends leave no trace in the
			// log.
			if (marshal)
			{
				// The log comes before Game.Marshal is called, so it is written even if the
				// marshalled send then throws.
				Log.Info("Sending event Root lobby");
				// Unlike the plain form, this branch uses Game.Marshal, not MarshalAsync.
				this.Game.Marshal(() => _root.StateMachine.SendEvent(new ParamEvent<string>("lobby")));
			}
			else
			{
				// This branch calls the state machine on whatever thread called the method.
				// Neither this class nor Game is involved in choosing the thread.
				_root.StateMachine.SendEvent(new ParamEvent<string>("lobby"));
			}
		}
		/// <summary>
		/// The lobby and default events go to the root state machine, which switches the whole
		/// popup between its two root states.
		/// </summary>
		public void Root_default() 
		{
			// Same string, default, as the _Sync form below. Both forms must keep the identical
			// literal to reach the same transition.
			Log.Info("Sending event Root default");
			this.Game.MarshalAsync(() => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		/// <summary>
		/// Same shape as Root_lobby_Sync, but with the default event string.
		/// </summary>
		public void Root_default_Sync(bool marshal = true)
		{
			// With the default argument true, a bare call to Root_default_Sync() takes the
			// marshalled, logged branch.
			if (marshal)
			{
				Log.Info("Sending event Root default");
				this.Game.Marshal(() => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		/// <summary>
		/// The click_sound_play and click_sound_default events go to the close button's own state
		/// machine, not to the root. Nothing in this class sends them on a click, so callers choose
		/// when to send them.
		/// </summary>
		public void CloseBtn_click_sound_play() 
		{
			// Targets _closeBtn's state machine, which is reached through the same node that
			// raises CloseBtnClicked.
			Log.Info("Sending event CloseBtn click_sound_play");
			// The play and default sound events are separate strings. Sending one does not send
			// the other, so the caller controls when the button returns to its default sound
			// state.
			this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		/// <summary>
		/// Passing false sends click_sound_play at once on the caller's thread, for example from
		/// inside a handler already running on the game side.
		/// </summary>
		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		/// <summary>
		/// Counterpart of CloseBtn_click_sound_play with the click_sound_default string.
		/// </summary>
		public void CloseBtn_click_sound_default() 
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		/// <summary>
		/// Same branching as the other _Sync forms, with click_sound_default sent to the close
		/// button.
		/// </summary>
		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// The page events select which platform text block the page shows. The strings uwp, ios,
		/// canvas, web_SA and android are the transition names the scene's page state machine
		/// reacts to.
		/// </summary>
		public void page_uwp() 
		{
			// Each page sender targets only _page. The matching platform text node is a separate
			// state machine that gets its own combination event, so choosing a platform and
			// choosing a text variant are two separate sends.
			Log.Info("Sending event page uwp");
			this.Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("uwp")));
		}
		/// <summary>
		/// Marshalled or direct send of uwp to the page, following the shared _Sync pattern.
		/// </summary>
		public void page_uwp_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page uwp");
				this.Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("uwp")));
			}
			else
			{
				_page.StateMachine.SendEvent(new ParamEvent<string>("uwp"));
			}
		}
		/// <summary>
		/// Sends ios to the page. The iOS text node's own variant, including att_restricted, is
		/// chosen by a separate send.
		/// </summary>
		public void page_ios() 
		{
			Log.Info("Sending event page ios");
			this.Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("ios")));
		}
		/// <summary>
		/// With marshal false, the ios event reaches the page state machine before this method
		/// returns.
		/// </summary>
		public void page_ios_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page ios");
				this.Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("ios")));
			}
			else
			{
				_page.StateMachine.SendEvent(new ParamEvent<string>("ios"));
			}
		}
		/// <summary>
		/// Sends canvas to the page state machine through MarshalAsync.
		/// </summary>
		public void page_canvas() 
		{
			Log.Info("Sending event page canvas");
			this.Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("canvas")));
		}
		/// <summary>
		/// Marshalled or direct form of page_canvas.
		/// </summary>
		public void page_canvas_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page canvas");
				this.Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("canvas")));
			}
			else
			{
				_page.StateMachine.SendEvent(new ParamEvent<string>("canvas"));
			}
		}
		/// <summary>
		/// The page event is web_SA. FbText has a separate text_web_SA event, and the two strings
		/// are not interchangeable.
		/// </summary>
		public void page_web_SA() 
		{
			Log.Info("Sending event page web_SA");
			this.Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("web_SA")));
		}
		/// <summary>
		/// Marshalled or direct form of page_web_SA.
		/// </summary>
		public void page_web_SA_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page web_SA");
				this.Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("web_SA")));
			}
			else
			{
				_page.StateMachine.SendEvent(new ParamEvent<string>("web_SA"));
			}
		}
		/// <summary>
		/// Sends android to the page state machine.
		/// </summary>
		public void page_android() 
		{
			Log.Info("Sending event page android");
			this.Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("android")));
		}
		/// <summary>
		/// Marshalled or direct form of page_android.
		/// </summary>
		public void page_android_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page android");
				this.Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("android")));
			}
			else
			{
				_page.StateMachine.SendEvent(new ParamEvent<string>("android"));
			}
		}
		/// <summary>
		/// The AndroidTexts_no_cbx events pick one text variant per combination of privacy,
		/// subscribe and fb. The names combine those words in a fixed order (privacy, then
		/// subscribe, then fb). An event name outside that set reaches the state machine as is.
		/// </summary>
		public void AndroidTexts_no_cbx_subscribe_fb() 
		{
			// Worked example of the naming rule: with privacy off, subscribe on and fb on, privacy
			// is dropped from the name and subscribe_fb remains.
			Log.Info("Sending event AndroidTexts_no_cbx subscribe_fb");
			this.Game.MarshalAsync(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
		}
		/// <summary>
		/// Same subscribe_fb string as the plain form, sent marshalled or directly to the Android
		/// text node.
		/// </summary>
		public void AndroidTexts_no_cbx_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AndroidTexts_no_cbx subscribe_fb");
				this.Game.Marshal(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
			}
			else
			{
				_androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb"));
			}
		}
		/// <summary>
		/// privacy on, subscribe on, fb off gives privacy_subscribe.
		/// </summary>
		public void AndroidTexts_no_cbx_privacy_subscribe() 
		{
			Log.Info("Sending event AndroidTexts_no_cbx privacy_subscribe");
			this.Game.MarshalAsync(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
		}
		public void AndroidTexts_no_cbx_privacy_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AndroidTexts_no_cbx privacy_subscribe");
				this.Game.Marshal(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
			}
			else
			{
				_androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe"));
			}
		}
		/// <summary>
		/// Only privacy set gives the single word privacy.
		/// </summary>
		public void AndroidTexts_no_cbx_privacy() 
		{
			Log.Info("Sending event AndroidTexts_no_cbx privacy");
			this.Game.MarshalAsync(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
		}
		public void AndroidTexts_no_cbx_privacy_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AndroidTexts_no_cbx privacy");
				this.Game.Marshal(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
			}
			else
			{
				_androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy"));
			}
		}
		/// <summary>
		/// Only subscribe set gives subscribe.
		/// </summary>
		public void AndroidTexts_no_cbx_subscribe() 
		{
			Log.Info("Sending event AndroidTexts_no_cbx subscribe");
			this.Game.MarshalAsync(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
		}
		public void AndroidTexts_no_cbx_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AndroidTexts_no_cbx subscribe");
				this.Game.Marshal(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
			}
			else
			{
				_androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe"));
			}
		}
		/// <summary>
		/// Only fb set gives fb.
		/// </summary>
		public void AndroidTexts_no_cbx_fb() 
		{
			Log.Info("Sending event AndroidTexts_no_cbx fb");
			this.Game.MarshalAsync(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
		}
		public void AndroidTexts_no_cbx_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AndroidTexts_no_cbx fb");
				this.Game.Marshal(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
			}
			else
			{
				_androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb"));
			}
		}
		/// <summary>
		/// privacy and fb set, subscribe off, gives privacy_fb. The fixed order puts privacy first.
		/// </summary>
		public void AndroidTexts_no_cbx_privacy_fb() 
		{
			Log.Info("Sending event AndroidTexts_no_cbx privacy_fb");
			this.Game.MarshalAsync(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
		}
		public void AndroidTexts_no_cbx_privacy_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AndroidTexts_no_cbx privacy_fb");
				this.Game.Marshal(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
			}
			else
			{
				_androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb"));
			}
		}
		/// <summary>
		/// All three set gives privacy_subscribe_fb. No sender exists for the case where all three
		/// are off, so the seven senders cover every other combination.
		/// </summary>
		public void AndroidTexts_no_cbx_privacy_subscribe_fb() 
		{
			Log.Info("Sending event AndroidTexts_no_cbx privacy_subscribe_fb");
			this.Game.MarshalAsync(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
		}
		public void AndroidTexts_no_cbx_privacy_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AndroidTexts_no_cbx privacy_subscribe_fb");
				this.Game.Marshal(() => _androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
			}
			else
			{
				_androidTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb"));
			}
		}
		/// <summary>
		/// The iOS text node takes the same combination events as the other platforms. It also
		/// takes att_restricted, which only this node is sent in the shown code.
		/// </summary>
		public void IOSTexts_no_cbx_subscribe_fb() 
		{
			// Same combination strings as the Android node, sent to _iOSTexts_no_cbx instead.
			Log.Info("Sending event IOSTexts_no_cbx subscribe_fb");
			this.Game.MarshalAsync(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
		}
		public void IOSTexts_no_cbx_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IOSTexts_no_cbx subscribe_fb");
				this.Game.Marshal(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
			}
			else
			{
				_iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb"));
			}
		}
		/// <summary>
		/// privacy_subscribe for the iOS text node.
		/// </summary>
		public void IOSTexts_no_cbx_privacy_subscribe() 
		{
			Log.Info("Sending event IOSTexts_no_cbx privacy_subscribe");
			this.Game.MarshalAsync(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
		}
		public void IOSTexts_no_cbx_privacy_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IOSTexts_no_cbx privacy_subscribe");
				this.Game.Marshal(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
			}
			else
			{
				_iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe"));
			}
		}
		/// <summary>
		/// privacy alone for the iOS text node.
		/// </summary>
		public void IOSTexts_no_cbx_privacy() 
		{
			Log.Info("Sending event IOSTexts_no_cbx privacy");
			this.Game.MarshalAsync(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
		}
		public void IOSTexts_no_cbx_privacy_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IOSTexts_no_cbx privacy");
				this.Game.Marshal(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
			}
			else
			{
				_iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy"));
			}
		}
		/// <summary>
		/// subscribe alone for the iOS text node.
		/// </summary>
		public void IOSTexts_no_cbx_subscribe() 
		{
			Log.Info("Sending event IOSTexts_no_cbx subscribe");
			this.Game.MarshalAsync(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
		}
		public void IOSTexts_no_cbx_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IOSTexts_no_cbx subscribe");
				this.Game.Marshal(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
			}
			else
			{
				_iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe"));
			}
		}
		/// <summary>
		/// fb alone for the iOS text node.
		/// </summary>
		public void IOSTexts_no_cbx_fb() 
		{
			Log.Info("Sending event IOSTexts_no_cbx fb");
			this.Game.MarshalAsync(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
		}
		public void IOSTexts_no_cbx_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IOSTexts_no_cbx fb");
				this.Game.Marshal(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
			}
			else
			{
				_iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb"));
			}
		}
		/// <summary>
		/// att_restricted is a separate transition sent to the iOS text node alone. None of the
		/// other platform text nodes receive it here.
		/// </summary>
		public void IOSTexts_no_cbx_att_restricted() 
		{
			// Sits between the fb and privacy_fb senders. It does not follow the privacy,
			// subscribe, fb naming rule and is its own transition.
			Log.Info("Sending event IOSTexts_no_cbx att_restricted");
			this.Game.MarshalAsync(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("att_restricted")));
		}
		/// <summary>
		/// Marshalled or direct send of att_restricted. Nothing in this class sends it
		/// automatically.
		/// </summary>
		public void IOSTexts_no_cbx_att_restricted_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IOSTexts_no_cbx att_restricted");
				this.Game.Marshal(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("att_restricted")));
			}
			else
			{
				_iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("att_restricted"));
			}
		}
		/// <summary>
		/// privacy_fb for the iOS text node.
		/// </summary>
		public void IOSTexts_no_cbx_privacy_fb() 
		{
			Log.Info("Sending event IOSTexts_no_cbx privacy_fb");
			this.Game.MarshalAsync(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
		}
		public void IOSTexts_no_cbx_privacy_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IOSTexts_no_cbx privacy_fb");
				this.Game.Marshal(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
			}
			else
			{
				_iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb"));
			}
		}
		/// <summary>
		/// All three words for the iOS text node.
		/// </summary>
		public void IOSTexts_no_cbx_privacy_subscribe_fb() 
		{
			Log.Info("Sending event IOSTexts_no_cbx privacy_subscribe_fb");
			this.Game.MarshalAsync(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
		}
		public void IOSTexts_no_cbx_privacy_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IOSTexts_no_cbx privacy_subscribe_fb");
				this.Game.Marshal(() => _iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
			}
			else
			{
				_iOSTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb"));
			}
		}
		/// <summary>
		/// The UWP, Canvas and web_SA text nodes take the same seven combination events as the
		/// Android node. Keep the sets in step if a combination is added.
		/// </summary>
		public void UWPTexts_no_cbx_subscribe_fb() 
		{
			// UWP senders match the Android ones string for string. Only the target field changes.
			Log.Info("Sending event UWPTexts_no_cbx subscribe_fb");
			this.Game.MarshalAsync(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
		}
		public void UWPTexts_no_cbx_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event UWPTexts_no_cbx subscribe_fb");
				this.Game.Marshal(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
			}
			else
			{
				_uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb"));
			}
		}
		/// <summary>
		/// privacy_subscribe for the UWP text node.
		/// </summary>
		public void UWPTexts_no_cbx_privacy_subscribe() 
		{
			Log.Info("Sending event UWPTexts_no_cbx privacy_subscribe");
			this.Game.MarshalAsync(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
		}
		public void UWPTexts_no_cbx_privacy_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event UWPTexts_no_cbx privacy_subscribe");
				this.Game.Marshal(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
			}
			else
			{
				_uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe"));
			}
		}
		/// <summary>
		/// privacy alone for the UWP text node.
		/// </summary>
		public void UWPTexts_no_cbx_privacy() 
		{
			Log.Info("Sending event UWPTexts_no_cbx privacy");
			this.Game.MarshalAsync(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
		}
		public void UWPTexts_no_cbx_privacy_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event UWPTexts_no_cbx privacy");
				this.Game.Marshal(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
			}
			else
			{
				_uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy"));
			}
		}
		/// <summary>
		/// subscribe alone for the UWP text node.
		/// </summary>
		public void UWPTexts_no_cbx_subscribe() 
		{
			Log.Info("Sending event UWPTexts_no_cbx subscribe");
			this.Game.MarshalAsync(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
		}
		public void UWPTexts_no_cbx_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event UWPTexts_no_cbx subscribe");
				this.Game.Marshal(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
			}
			else
			{
				_uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe"));
			}
		}
		/// <summary>
		/// fb alone for the UWP text node.
		/// </summary>
		public void UWPTexts_no_cbx_fb() 
		{
			Log.Info("Sending event UWPTexts_no_cbx fb");
			this.Game.MarshalAsync(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
		}
		public void UWPTexts_no_cbx_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event UWPTexts_no_cbx fb");
				this.Game.Marshal(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
			}
			else
			{
				_uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb"));
			}
		}
		/// <summary>
		/// privacy_fb for the UWP text node.
		/// </summary>
		public void UWPTexts_no_cbx_privacy_fb() 
		{
			Log.Info("Sending event UWPTexts_no_cbx privacy_fb");
			this.Game.MarshalAsync(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
		}
		public void UWPTexts_no_cbx_privacy_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event UWPTexts_no_cbx privacy_fb");
				this.Game.Marshal(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
			}
			else
			{
				_uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb"));
			}
		}
		/// <summary>
		/// All three words for the UWP text node.
		/// </summary>
		public void UWPTexts_no_cbx_privacy_subscribe_fb() 
		{
			Log.Info("Sending event UWPTexts_no_cbx privacy_subscribe_fb");
			this.Game.MarshalAsync(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
		}
		public void UWPTexts_no_cbx_privacy_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event UWPTexts_no_cbx privacy_subscribe_fb");
				this.Game.Marshal(() => _uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
			}
			else
			{
				_uWPTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb"));
			}
		}
		/// <summary>
		/// Canvas senders repeat the same seven strings against _canvasTexts_no_cbx.
		/// </summary>
		public void CanvasTexts_no_cbx_subscribe_fb() 
		{
			Log.Info("Sending event CanvasTexts_no_cbx subscribe_fb");
			this.Game.MarshalAsync(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
		}
		public void CanvasTexts_no_cbx_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CanvasTexts_no_cbx subscribe_fb");
				this.Game.Marshal(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
			}
			else
			{
				_canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb"));
			}
		}
		/// <summary>
		/// privacy_subscribe for the Canvas text node.
		/// </summary>
		public void CanvasTexts_no_cbx_privacy_subscribe() 
		{
			Log.Info("Sending event CanvasTexts_no_cbx privacy_subscribe");
			this.Game.MarshalAsync(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
		}
		public void CanvasTexts_no_cbx_privacy_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CanvasTexts_no_cbx privacy_subscribe");
				this.Game.Marshal(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
			}
			else
			{
				_canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe"));
			}
		}
		/// <summary>
		/// privacy alone for the Canvas text node.
		/// </summary>
		public void CanvasTexts_no_cbx_privacy() 
		{
			Log.Info("Sending event CanvasTexts_no_cbx privacy");
			this.Game.MarshalAsync(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
		}
		public void CanvasTexts_no_cbx_privacy_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CanvasTexts_no_cbx privacy");
				this.Game.Marshal(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
			}
			else
			{
				_canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy"));
			}
		}
		/// <summary>
		/// subscribe alone for the Canvas text node.
		/// </summary>
		public void CanvasTexts_no_cbx_subscribe() 
		{
			Log.Info("Sending event CanvasTexts_no_cbx subscribe");
			this.Game.MarshalAsync(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
		}
		public void CanvasTexts_no_cbx_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CanvasTexts_no_cbx subscribe");
				this.Game.Marshal(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
			}
			else
			{
				_canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe"));
			}
		}
		/// <summary>
		/// fb alone for the Canvas text node.
		/// </summary>
		public void CanvasTexts_no_cbx_fb() 
		{
			Log.Info("Sending event CanvasTexts_no_cbx fb");
			this.Game.MarshalAsync(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
		}
		public void CanvasTexts_no_cbx_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CanvasTexts_no_cbx fb");
				this.Game.Marshal(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
			}
			else
			{
				_canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb"));
			}
		}
		/// <summary>
		/// privacy_fb for the Canvas text node.
		/// </summary>
		public void CanvasTexts_no_cbx_privacy_fb() 
		{
			Log.Info("Sending event CanvasTexts_no_cbx privacy_fb");
			this.Game.MarshalAsync(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
		}
		public void CanvasTexts_no_cbx_privacy_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CanvasTexts_no_cbx privacy_fb");
				this.Game.Marshal(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
			}
			else
			{
				_canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb"));
			}
		}
		/// <summary>
		/// All three words for the Canvas text node.
		/// </summary>
		public void CanvasTexts_no_cbx_privacy_subscribe_fb() 
		{
			Log.Info("Sending event CanvasTexts_no_cbx privacy_subscribe_fb");
			this.Game.MarshalAsync(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
		}
		public void CanvasTexts_no_cbx_privacy_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CanvasTexts_no_cbx privacy_subscribe_fb");
				this.Game.Marshal(() => _canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
			}
			else
			{
				_canvasTexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb"));
			}
		}
		/// <summary>
		/// These method names start with lowercase web_SA, following the scene node name rather
		/// than the Web_SATexts_no_cbx property.
		/// </summary>
		public void web_SATexts_no_cbx_subscribe_fb() 
		{
			Log.Info("Sending event web_SATexts_no_cbx subscribe_fb");
			this.Game.MarshalAsync(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
		}
		public void web_SATexts_no_cbx_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event web_SATexts_no_cbx subscribe_fb");
				this.Game.Marshal(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb")));
			}
			else
			{
				_web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe_fb"));
			}
		}
		/// <summary>
		/// privacy_subscribe for the web_SA text node.
		/// </summary>
		public void web_SATexts_no_cbx_privacy_subscribe() 
		{
			Log.Info("Sending event web_SATexts_no_cbx privacy_subscribe");
			this.Game.MarshalAsync(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
		}
		public void web_SATexts_no_cbx_privacy_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event web_SATexts_no_cbx privacy_subscribe");
				this.Game.Marshal(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe")));
			}
			else
			{
				_web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe"));
			}
		}
		/// <summary>
		/// privacy alone for the web_SA text node.
		/// </summary>
		public void web_SATexts_no_cbx_privacy() 
		{
			Log.Info("Sending event web_SATexts_no_cbx privacy");
			this.Game.MarshalAsync(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
		}
		public void web_SATexts_no_cbx_privacy_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event web_SATexts_no_cbx privacy");
				this.Game.Marshal(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy")));
			}
			else
			{
				_web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy"));
			}
		}
		/// <summary>
		/// subscribe alone for the web_SA text node.
		/// </summary>
		public void web_SATexts_no_cbx_subscribe() 
		{
			Log.Info("Sending event web_SATexts_no_cbx subscribe");
			this.Game.MarshalAsync(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
		}
		public void web_SATexts_no_cbx_subscribe_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event web_SATexts_no_cbx subscribe");
				this.Game.Marshal(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe")));
			}
			else
			{
				_web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("subscribe"));
			}
		}
		/// <summary>
		/// fb alone for the web_SA text node.
		/// </summary>
		public void web_SATexts_no_cbx_fb() 
		{
			Log.Info("Sending event web_SATexts_no_cbx fb");
			this.Game.MarshalAsync(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
		}
		public void web_SATexts_no_cbx_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event web_SATexts_no_cbx fb");
				this.Game.Marshal(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb")));
			}
			else
			{
				_web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("fb"));
			}
		}
		/// <summary>
		/// privacy_fb for the web_SA text node.
		/// </summary>
		public void web_SATexts_no_cbx_privacy_fb() 
		{
			Log.Info("Sending event web_SATexts_no_cbx privacy_fb");
			this.Game.MarshalAsync(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
		}
		public void web_SATexts_no_cbx_privacy_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event web_SATexts_no_cbx privacy_fb");
				this.Game.Marshal(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb")));
			}
			else
			{
				_web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_fb"));
			}
		}
		/// <summary>
		/// All three words for the web_SA text node. This is the last of the platform combination
		/// senders.
		/// </summary>
		public void web_SATexts_no_cbx_privacy_subscribe_fb() 
		{
			Log.Info("Sending event web_SATexts_no_cbx privacy_subscribe_fb");
			this.Game.MarshalAsync(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
		}
		public void web_SATexts_no_cbx_privacy_subscribe_fb_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event web_SATexts_no_cbx privacy_subscribe_fb");
				this.Game.Marshal(() => _web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb")));
			}
			else
			{
				_web_SATexts_no_cbx.StateMachine.SendEvent(new ParamEvent<string>("privacy_subscribe_fb"));
			}
		}
		/// <summary>
		/// FbText sits under the page and holds the terms and privacy link buttons. These events
		/// switch its text form or hide it.
		/// </summary>
		public void FbText_text_web_SA() 
		{
			// text_web_SA goes to FbText's state machine, while web_SA goes to the page. These are
			// distinct strings on distinct state machines.
			Log.Info("Sending event FbText text_web_SA");
			this.Game.MarshalAsync(() => _fbText.StateMachine.SendEvent(new ParamEvent<string>("text_web_SA")));
		}
		/// <summary>
		/// Marshalled or direct form of the FbText text_web_SA event.
		/// </summary>
		public void FbText_text_web_SA_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event FbText text_web_SA");
				this.Game.Marshal(() => _fbText.StateMachine.SendEvent(new ParamEvent<string>("text_web_SA")));
			}
			else
			{
				_fbText.StateMachine.SendEvent(new ParamEvent<string>("text_web_SA"));
			}
		}
		/// <summary>
		/// Hiding FbText through its state machine does not detach the link button handlers. Any
		/// effect on clicks depends on the scene's states.
		/// </summary>
		public void FbText_textHide() 
		{
			// textHide is the only other FbText event here. No sender shown returns FbText to
			// another text state except text_web_SA.
			Log.Info("Sending event FbText textHide");
			this.Game.MarshalAsync(() => _fbText.StateMachine.SendEvent(new ParamEvent<string>("textHide")));
		}
		/// <summary>
		/// Marshalled or direct form of textHide.
		/// </summary>
		public void FbText_textHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event FbText textHide");
				this.Game.Marshal(() => _fbText.StateMachine.SendEvent(new ParamEvent<string>("textHide")));
			}
			else
			{
				_fbText.StateMachine.SendEvent(new ParamEvent<string>("textHide"));
			}
		}
		
		//--------------------------------
		public event Action OkBtnClicked;
		/// <summary>
		/// The public events are parameterless Actions. A subscriber knows which button was pressed
		/// only by which event it joined.
		/// </summary>
		public event Action CloseBtnClicked;
		/// <summary>
		/// Raised from OnTermsLinkBtnClicked after the log line.
		/// </summary>
		public event Action TermsLinkBtnClicked;
		/// <summary>
		/// Raised from OnPrivacyLinkBtnClicked after the log line.
		/// </summary>
		public event Action PrivacyLinkBtnClicked;

		//--------------------------------
		protected virtual void OnOkBtnClicked()
		{
			// The log line comes before subscribers run, so it is written even if a subscriber
			// throws.
			Log.Info("OkBtnClicked");
			// With no subscriber the click is only logged.
			if (OkBtnClicked != null) OkBtnClicked();
		}
		/// <summary>
		/// Overriding without calling the base suppresses CloseBtnClicked. The close button's click
		/// sound events are separate and are not sent from here.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			// Runs on whatever thread the button raises Clicked on. This class adds no marshalling
			// on the way to subscribers.
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null) CloseBtnClicked();
		}
		/// <summary>
		/// Raised for the terms link inside FbText. Opening any page is left to subscribers.
		/// </summary>
		protected virtual void OnTermsLinkBtnClicked()
		{
			// Like the other handlers, the base logs first and then invokes the event only when it
			// has subscribers.
			Log.Info("TermsLinkBtnClicked");
			if (TermsLinkBtnClicked != null) TermsLinkBtnClicked();
		}
		/// <summary>
		/// Raised for the privacy link inside FbText. Opening any page is left to subscribers.
		/// </summary>
		protected virtual void OnPrivacyLinkBtnClicked()
		{
			// A derived override that still wants the public event raised has to call this base
			// method.
			Log.Info("PrivacyLinkBtnClicked");
			if (PrivacyLinkBtnClicked != null) PrivacyLinkBtnClicked();
		}

		//--------------------------------
		protected override void Dispose(bool disposing)
		{
			// Logged before any handler is removed, so it also appears for a view whose
			// construction failed partway.
			Log.Trace("Dispose");
			// Each field is checked for null because InitializeComponent stops at the first
			// missing node. Buttons after it stay null, and a Dispose after such a failed
			// construction must not dereference them.
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			// The removal uses the same method group that was added, so the delegates match and
			// the handler is actually removed.
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			// Removes the terms link handler only when the lookup succeeded during construction.
			if (_termsLinkBtn != null) _termsLinkBtn.Clicked -= OnTermsLinkBtnClicked;
			// The last handler removed before the base Dispose runs.
			if (_privacyLinkBtn != null) _privacyLinkBtn.Clicked -= OnPrivacyLinkBtnClicked;
			// Handlers are detached before the base class disposes the node tree, so a click can
			// no longer reach the events raised by this view. Subscribers to OkBtnClicked and the
			// other public events are not cleared here.
			base.Dispose(disposing);
		}
	}
}
