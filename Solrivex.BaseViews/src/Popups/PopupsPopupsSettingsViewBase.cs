/*
 * Wraps an already-built scene subtree for a settings popup in a Node that adds the subtree as a
 * child, binds 26 named descendants to fields and exposes them through read-only properties.
 * Clicks from fifteen buttons and checkboxes are passed on as parameterless C# events through
 * overridable On...Clicked methods, so outside code can react without touching the scene nodes. In
 * the other direction, paired methods send named string events into the state machine of the root
 * or of one button, either through ContextMarshaller with the Game or directly. The constructor
 * must finish InitializeComponent before any property, event or send method is used, and Dispose
 * detaches the click handlers.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPopupsSettingsViewBase : Node
	{
		/// <summary>
		/// One static logger shared by all instances and named after the class. Constructor,
		/// lifecycle and Dispose messages go out at Trace, while sends and clicks go out at Info,
		/// so the two groups can be filtered apart.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsSettingsViewBase");
		
		/// <summary>
		/// The subtree passed to the constructor. Every lookup in InitializeComponent starts here
		/// except the four BtnName labels, and all Root_ send methods target its StateMachine.
		/// </summary>
		protected Node _root;

		/// <summary>
		/// Fields are protected so subclasses can reach the nodes directly. Each is assigned once,
		/// in InitializeComponent, and is non-null once the constructor returns, because a lookup
		/// that returns null throws instead of leaving the field empty.
		/// </summary>
		protected ButtonNode _deleteAccountBtn;

		protected TtfTextNode _nameText;

		/// <summary>
		/// Looked up as a plain Node, so only Node members are available on it without a cast. The
		/// same holds for _userAva and _connectFbGift.
		/// </summary>
		protected Node _treasureBoxPlacePopups0;

		protected Node _userAva;

		protected ButtonNode _termsBtn;

		protected ButtonNode _logOutBtn;

		protected ButtonNode _faqBtn;

		protected ButtonNode _privacyBtn;

		protected ButtonNode _fanPageBtn;

		protected BitmapTextNode _versionText;

		protected BitmapTextNode _userId;

		protected BitmapTextNode _text_notifications;

		protected ButtonNode _signOutBtn;

		/// <summary>
		/// This label inside signOutBtn is found by searching from that button rather than from the
		/// root. ReteUsBtn, ContactBtn and InviteBtn each also hold a child looked up by the same
		/// name, BtnName.
		/// </summary>
		protected BitmapTextNode _signOutBtnBtnName;

		protected Node _connectFbGift;

		protected ButtonNode _connectBtn;

		protected ButtonNode _closeBtn;

		protected ButtonNode _reteUsBtn;

		protected BitmapTextNode _reteUsBtnBtnName;

		protected ButtonNode _contactBtn;

		protected BitmapTextNode _contactBtnBtnName;

		/// <summary>
		/// The three checkboxes are ButtonNode like the buttons, and this class keeps no checked
		/// flag for them. Their look is changed only by sending disabled, enabling, enabled or
		/// disabling to their state machines.
		/// </summary>
		protected ButtonNode _sharingCheckbox;

		protected ButtonNode _notificationsCheckbox;

		protected ButtonNode _soundsCheckbox;

		protected ButtonNode _inviteBtn;

		protected BitmapTextNode _inviteBtnBtnName;

		/// <summary>
		/// Returns the node passed to the constructor, which this view has added as its child. It
		/// does not return the view itself.
		/// </summary>
		public Node SceneRoot { get { return _root; } }


		/// <summary>
		/// Each property only reads its field, so callers can change a node's contents but cannot
		/// replace which node the view holds.
		/// </summary>
		public ButtonNode DeleteAccountBtn { get { return _deleteAccountBtn; } }

		public TtfTextNode NameText { get { return _nameText; } }

		public Node TreasureBoxPlacePopups0 { get { return _treasureBoxPlacePopups0; } }

		public Node UserAva { get { return _userAva; } }

		public ButtonNode TermsBtn { get { return _termsBtn; } }

		public ButtonNode LogOutBtn { get { return _logOutBtn; } }

		public ButtonNode FaqBtn { get { return _faqBtn; } }

		public ButtonNode PrivacyBtn { get { return _privacyBtn; } }

		public ButtonNode FanPageBtn { get { return _fanPageBtn; } }

		public BitmapTextNode VersionText { get { return _versionText; } }

		public BitmapTextNode UserId { get { return _userId; } }

		public BitmapTextNode Text_notifications { get { return _text_notifications; } }

		public ButtonNode SignOutBtn { get { return _signOutBtn; } }

		public BitmapTextNode SignOutBtnBtnName { get { return _signOutBtnBtnName; } }

		public Node ConnectFbGift { get { return _connectFbGift; } }

		public ButtonNode ConnectBtn { get { return _connectBtn; } }

		public ButtonNode CloseBtn { get { return _closeBtn; } }

		public ButtonNode ReteUsBtn { get { return _reteUsBtn; } }

		public BitmapTextNode ReteUsBtnBtnName { get { return _reteUsBtnBtnName; } }

		public ButtonNode ContactBtn { get { return _contactBtn; } }

		public BitmapTextNode ContactBtnBtnName { get { return _contactBtnBtnName; } }

		public ButtonNode SharingCheckbox { get { return _sharingCheckbox; } }

		public ButtonNode NotificationsCheckbox { get { return _notificationsCheckbox; } }

		public ButtonNode SoundsCheckbox { get { return _soundsCheckbox; } }

		public ButtonNode InviteBtn { get { return _inviteBtn; } }

		public BitmapTextNode InviteBtnBtnName { get { return _inviteBtnBtnName; } }

		/// <summary>
		/// Raised from OndeleteAccountBtnClicked when the button's Clicked fires. Handlers run
		/// synchronously on whatever thread raised Clicked. Event names keep the casing of the
		/// scene node names, which is why some begin in lower case.
		/// </summary>
		public event Action deleteAccountBtnClicked;

		public event Action TermsBtnClicked;

		public event Action LogOutBtnClicked;

		public event Action faqBtnClicked;

		public event Action PrivacyBtnClicked;

		public event Action fanPageBtnClicked;

		public event Action signOutBtnClicked;

		public event Action ConnectBtnClicked;

		public event Action CloseBtnClicked;

		public event Action ReteUsBtnClicked;

		public event Action ContactBtnClicked;

		/// <summary>
		/// Checkbox clicks carry no on/off value. Any checked state lives with the handler, which
		/// can then show it through the SharingCheckbox_ send methods.
		/// </summary>
		public event Action SharingCheckboxClicked;

		public event Action NotificationsCheckboxClicked;

		public event Action SoundsCheckboxClicked;

		public event Action InviteBtnClicked;

		/// <summary>
		/// The view takes Game and ContentManager from root, so it shares both with the subtree it
		/// wraps. A null root fails on root.Game before the Trace line is written.
		/// </summary>
		public PopupsPopupsSettingsViewBase(Node root): 	base(root.Game, root.ContentManager)

		{
			Log.Trace("Constructor");


			// The bounds are copied from root before root is added, so the view reports the same
			// rectangle as the content it wraps.
			BoundingRect = root.BoundingRect;
			// Root becomes a child before the lookups run, so it is already attached even if
			// InitializeComponent then throws for a missing node.
			AddChild(root);

			// Lookups and click subscriptions happen inside the constructor. A view that is
			// returned to the caller therefore has all 26 nodes bound and all fifteen handlers
			// attached.
			InitializeComponent(root);
			
		}

		/// <summary>
		/// Only logs and then defers to Node. This is the override point for extra setup, and
		/// Node's own setup still runs through base.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();

		}

		/// <summary>
		/// Mirrors OnInitialize. It logs at Trace and leaves all teardown to Node, and it does not
		/// detach click handlers; that happens in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();

		}


		/// <summary>
		/// Binds the fields in a fixed order and stops at the first lookup that returns null,
		/// throwing ViewVerificationException with that field's name, which leaves that field and
		/// all later fields null. For example, if PrivacyBtn is missing, _deleteAccountBtn through
		/// _faqBtn are set and _privacyBtn onward are not. No Clicked handler is attached in that
		/// case, because every subscription comes after the last lookup. The four BtnName lookups
		/// depend on their parent button having been found just before them.
		/// </summary>
		void InitializeComponent(Node root)
		{
			
			_root = root;
			
			_deleteAccountBtn = _root.BfSearch<ButtonNode>("deleteAccountBtn");
			if (_deleteAccountBtn == null)
				throw new ViewVerificationException("Can not find field _deleteAccountBtn");
	
			_nameText = _root.BfSearch<TtfTextNode>("NameText");
			if (_nameText == null)
				throw new ViewVerificationException("Can not find field _nameText");
	
			_treasureBoxPlacePopups0 = _root.BfSearch<Node>("TreasureBoxPlacePopups0");
			if (_treasureBoxPlacePopups0 == null)
				throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups0");
	
			_userAva = _root.BfSearch<Node>("UserAva");
			if (_userAva == null)
				throw new ViewVerificationException("Can not find field _userAva");
	
			_termsBtn = _root.BfSearch<ButtonNode>("TermsBtn");
			if (_termsBtn == null)
				throw new ViewVerificationException("Can not find field _termsBtn");
	
			_logOutBtn = _root.BfSearch<ButtonNode>("LogOutBtn");
			if (_logOutBtn == null)
				throw new ViewVerificationException("Can not find field _logOutBtn");
	
			_faqBtn = _root.BfSearch<ButtonNode>("faqBtn");
			if (_faqBtn == null)
				throw new ViewVerificationException("Can not find field _faqBtn");
	
			_privacyBtn = _root.BfSearch<ButtonNode>("PrivacyBtn");
			if (_privacyBtn == null)
				throw new ViewVerificationException("Can not find field _privacyBtn");
	
			_fanPageBtn = _root.BfSearch<ButtonNode>("fanPageBtn");
			if (_fanPageBtn == null)
				throw new ViewVerificationException("Can not find field _fanPageBtn");
	
			_versionText = _root.BfSearch<BitmapTextNode>("VersionText");
			if (_versionText == null)
				throw new ViewVerificationException("Can not find field _versionText");
	
			_userId = _root.BfSearch<BitmapTextNode>("UserId");
			if (_userId == null)
				throw new ViewVerificationException("Can not find field _userId");
	
			_text_notifications = _root.BfSearch<BitmapTextNode>("text_notifications");
			if (_text_notifications == null)
				throw new ViewVerificationException("Can not find field _text_notifications");
	
			_signOutBtn = _root.BfSearch<ButtonNode>("signOutBtn");
			if (_signOutBtn == null)
				throw new ViewVerificationException("Can not find field _signOutBtn");
	
			_signOutBtnBtnName = _signOutBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_signOutBtnBtnName == null)
				throw new ViewVerificationException("Can not find field _signOutBtnBtnName");
	
			_connectFbGift = _root.BfSearch<Node>("connectFbGift");
			if (_connectFbGift == null)
				throw new ViewVerificationException("Can not find field _connectFbGift");
	
			_connectBtn = _root.BfSearch<ButtonNode>("ConnectBtn");
			if (_connectBtn == null)
				throw new ViewVerificationException("Can not find field _connectBtn");
	
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
	
			_reteUsBtn = _root.BfSearch<ButtonNode>("ReteUsBtn");
			if (_reteUsBtn == null)
				throw new ViewVerificationException("Can not find field _reteUsBtn");
	
			_reteUsBtnBtnName = _reteUsBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_reteUsBtnBtnName == null)
				throw new ViewVerificationException("Can not find field _reteUsBtnBtnName");
	
			_contactBtn = _root.BfSearch<ButtonNode>("ContactBtn");
			if (_contactBtn == null)
				throw new ViewVerificationException("Can not find field _contactBtn");
	
			_contactBtnBtnName = _contactBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_contactBtnBtnName == null)
				throw new ViewVerificationException("Can not find field _contactBtnBtnName");
	
			_sharingCheckbox = _root.BfSearch<ButtonNode>("SharingCheckbox");
			if (_sharingCheckbox == null)
				throw new ViewVerificationException("Can not find field _sharingCheckbox");
	
			_notificationsCheckbox = _root.BfSearch<ButtonNode>("NotificationsCheckbox");
			if (_notificationsCheckbox == null)
				throw new ViewVerificationException("Can not find field _notificationsCheckbox");
	
			_soundsCheckbox = _root.BfSearch<ButtonNode>("SoundsCheckbox");
			if (_soundsCheckbox == null)
				throw new ViewVerificationException("Can not find field _soundsCheckbox");
	
			_inviteBtn = _root.BfSearch<ButtonNode>("InviteBtn");
			if (_inviteBtn == null)
				throw new ViewVerificationException("Can not find field _inviteBtn");
	
			_inviteBtnBtnName = _inviteBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_inviteBtnBtnName == null)
				throw new ViewVerificationException("Can not find field _inviteBtnBtnName");
	
			_deleteAccountBtn.Clicked += OndeleteAccountBtnClicked;
			_termsBtn.Clicked += OnTermsBtnClicked;
			_logOutBtn.Clicked += OnLogOutBtnClicked;
			_faqBtn.Clicked += OnfaqBtnClicked;
			_privacyBtn.Clicked += OnPrivacyBtnClicked;
			_fanPageBtn.Clicked += OnfanPageBtnClicked;
			_signOutBtn.Clicked += OnsignOutBtnClicked;
			_connectBtn.Clicked += OnConnectBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_reteUsBtn.Clicked += OnReteUsBtnClicked;
			_contactBtn.Clicked += OnContactBtnClicked;
			_sharingCheckbox.Clicked += OnSharingCheckboxClicked;
			_notificationsCheckbox.Clicked += OnNotificationsCheckboxClicked;
			_soundsCheckbox.Clicked += OnSoundsCheckboxClicked;
			_inviteBtn.Clicked += OnInviteBtnClicked;
		}

		/// <summary>
		/// Fire-and-forget form. It logs, then passes a closure to ContextMarshaller.MarshalAsync
		/// together with Game, and the closure sends a ParamEvent&lt;String&gt; carrying the event
		/// name to the root's StateMachine. The closure reads _root when it runs, not when this
		/// method is called.
		/// </summary>
		public void Root_h5_fb_disconnected_no_signOut()
		{
			Log.Info("Sending event Root h5_fb_disconnected_no_signOut");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_disconnected_no_signOut")));
		}

		/// <summary>
		/// With marshal true, this method logs and goes through ContextMarshaller.Marshal instead
		/// of MarshalAsync. With marshal false, it sends straight to the state machine and skips
		/// the log line, so only marshalled sends appear in the Info log.
		/// </summary>
		public void Root_h5_fb_disconnected_no_signOut_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root h5_fb_disconnected_no_signOut");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_disconnected_no_signOut")));
			}
			else
			{
				// SendEvent runs on the caller's thread before this method returns, and nothing
				// here checks which thread that is.
				_root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_disconnected_no_signOut"));
			}
		}

		/// <summary>
		/// Same pattern as the other Root_ sends. The string differs from disconnected only by its
		/// suffix, and the state machine receives exactly this literal. This class does not check
		/// the string against the state machine's events.
		/// </summary>
		public void Root_disconnected_no_invite()
		{
			Log.Info("Sending event Root disconnected_no_invite");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("disconnected_no_invite")));
		}

		/// <summary>
		/// The default of marshal is true, so calling it with no argument still goes through
		/// ContextMarshaller.Marshal. Only an explicit false takes the direct path.
		/// </summary>
		public void Root_disconnected_no_invite_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root disconnected_no_invite");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("disconnected_no_invite")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<String>("disconnected_no_invite"));
			}
		}

		/// <summary>
		/// The Root_ sends cover connected and disconnected states, with h5_fb, fb and no_invite
		/// variants. Each call sends one string, and this class keeps no record of which was sent
		/// last, so the caller chooses the variant from its own state.
		/// </summary>
		public void Root_connected()
		{
			Log.Info("Sending event Root connected");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("connected")));
		}

		/// <summary>
		/// Unlike Root_connected, this call is made through Marshal rather than MarshalAsync, so
		/// the caller can pick the blocking or queued style per call while the event string stays
		/// the same.
		/// </summary>
		public void Root_connected_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root connected");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("connected")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<String>("connected"));
			}
		}

		/// <summary>
		/// Combines the connected and no_invite suffixes into one string, so it is a separate event
		/// from Root_connected, not the two sent in sequence.
		/// </summary>
		public void Root_connected_no_invite()
		{
			Log.Info("Sending event Root connected_no_invite");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("connected_no_invite")));
		}

		public void Root_connected_no_invite_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root connected_no_invite");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("connected_no_invite")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<String>("connected_no_invite"));
			}
		}

		/// <summary>
		/// Sends fb_connected, which is a different literal from h5_fb_connected below. The two are
		/// never sent together by this class.
		/// </summary>
		public void Root_fb_connected()
		{
			Log.Info("Sending event Root fb_connected");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("fb_connected")));
		}

		public void Root_fb_connected_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root fb_connected");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("fb_connected")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<String>("fb_connected"));
			}
		}

		/// <summary>
		/// Sends h5_fb_disconnected. The _no_signOut variant earlier in the file is a separate
		/// string, and choosing between the two is left to the caller.
		/// </summary>
		public void Root_h5_fb_disconnected()
		{
			Log.Info("Sending event Root h5_fb_disconnected");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_disconnected")));
		}

		public void Root_h5_fb_disconnected_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root h5_fb_disconnected");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_disconnected")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_disconnected"));
			}
		}

		/// <summary>
		/// Like every asynchronous send here, this returns once MarshalAsync has the closure; the
		/// state change itself happens whenever the marshaller runs it.
		/// </summary>
		public void Root_h5_fb_connected()
		{
			Log.Info("Sending event Root h5_fb_connected");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_connected")));
		}

		public void Root_h5_fb_connected_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root h5_fb_connected");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_connected")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<String>("h5_fb_connected"));
			}
		}

		/// <summary>
		/// The plain disconnected event is the base name that the no_invite variant extends. Both
		/// go to the same root state machine.
		/// </summary>
		public void Root_disconnected()
		{
			Log.Info("Sending event Root disconnected");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("disconnected")));
		}

		public void Root_disconnected_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root disconnected");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<String>("disconnected")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<String>("disconnected"));
			}
		}

		/// <summary>
		/// Button sends differ from the Root_ sends only in their target. The event goes to that
		/// button's own StateMachine, here _termsBtn, and leaves the root and other buttons
		/// untouched.
		/// </summary>
		public void TermsBtn_click_sound_play()
		{
			Log.Info("Sending event TermsBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _termsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void TermsBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event TermsBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _termsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_termsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		/// <summary>
		/// click_sound_play and click_sound_default are separate strings sent by separate calls.
		/// Nothing here pairs them or sends one after the other.
		/// </summary>
		public void TermsBtn_click_sound_default()
		{
			Log.Info("Sending event TermsBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _termsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void TermsBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event TermsBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _termsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_termsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// LogOutBtn, signOutBtn and CloseBtn get hide and up sends besides the two sound ones.
		/// Sending hide does not remove the Clicked subscription, which stays attached until
		/// Dispose.
		/// </summary>
		public void LogOutBtn_hide()
		{
			Log.Info("Sending event LogOutBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		public void LogOutBtn_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event LogOutBtn hide");
				ContextMarshaller.Marshal(Game, () => _logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		/// <summary>
		/// The up string goes only to the log-out button's state machine. Calling this does not
		/// raise LogOutBtnClicked.
		/// </summary>
		public void LogOutBtn_up()
		{
			Log.Info("Sending event LogOutBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
		}

		public void LogOutBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event LogOutBtn up");
				ContextMarshaller.Marshal(Game, () => _logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
			}
			else
			{
				_logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
			}
		}

		/// <summary>
		/// Same sound event as on the other buttons, but each button's state machine receives its
		/// own copy, so the sends do not affect one another.
		/// </summary>
		public void LogOutBtn_click_sound_play()
		{
			Log.Info("Sending event LogOutBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void LogOutBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event LogOutBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void LogOutBtn_click_sound_default()
		{
			Log.Info("Sending event LogOutBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void LogOutBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event LogOutBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_logOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// PrivacyBtn has only the two sound sends, no hide or up.
		/// </summary>
		public void PrivacyBtn_click_sound_play()
		{
			Log.Info("Sending event PrivacyBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _privacyBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void PrivacyBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event PrivacyBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _privacyBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_privacyBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void PrivacyBtn_click_sound_default()
		{
			Log.Info("Sending event PrivacyBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _privacyBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void PrivacyBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event PrivacyBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _privacyBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_privacyBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// The method name keeps the lower-case s of the node name signOutBtn, matching
		/// signOutBtnClicked.
		/// </summary>
		public void signOutBtn_hide()
		{
			Log.Info("Sending event signOutBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		public void signOutBtn_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event signOutBtn hide");
				ContextMarshaller.Marshal(Game, () => _signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		public void signOutBtn_up()
		{
			Log.Info("Sending event signOutBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
		}

		public void signOutBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event signOutBtn up");
				ContextMarshaller.Marshal(Game, () => _signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
			}
			else
			{
				_signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
			}
		}

		/// <summary>
		/// The log line names the node exactly as it is spelled in the scene, which helps when
		/// matching log output to scene names.
		/// </summary>
		public void signOutBtn_click_sound_play()
		{
			Log.Info("Sending event signOutBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void signOutBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event signOutBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void signOutBtn_click_sound_default()
		{
			Log.Info("Sending event signOutBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void signOutBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event signOutBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_signOutBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// ConnectBtn has sound sends only. The connected and disconnected state that it relates to
		/// is sent to the root, not to this button.
		/// </summary>
		public void ConnectBtn_click_sound_play()
		{
			Log.Info("Sending event ConnectBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void ConnectBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event ConnectBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void ConnectBtn_click_sound_default()
		{
			Log.Info("Sending event ConnectBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void ConnectBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event ConnectBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// Hiding the close button does not close the popup. Only the button's own state machine
		/// receives hide.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
			}
		}

		/// <summary>
		/// As with every button, the sound event is handled by the button's state machine. This
		/// class plays nothing itself.
		/// </summary>
		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// The spelling ReteUs follows the scene node name ReteUsBtn. The lookup, the event and
		/// these methods all depend on that exact spelling.
		/// </summary>
		public void ReteUsBtn_click_sound_play()
		{
			Log.Info("Sending event ReteUsBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _reteUsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void ReteUsBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event ReteUsBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _reteUsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_reteUsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void ReteUsBtn_click_sound_default()
		{
			Log.Info("Sending event ReteUsBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _reteUsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void ReteUsBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event ReteUsBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _reteUsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_reteUsBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// ContactBtn alone has both up and up2 sends. They are distinct strings, and this class
		/// sends whichever one is called without putting them in any order.
		/// </summary>
		public void ContactBtn_up2()
		{
			Log.Info("Sending event ContactBtn up2");
			ContextMarshaller.MarshalAsync(Game, () => _contactBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
		}

		public void ContactBtn_up2_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event ContactBtn up2");
				ContextMarshaller.Marshal(Game, () => _contactBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
			}
			else
			{
				_contactBtn.StateMachine.SendEvent(new ParamEvent<String>("up2"));
			}
		}

		public void ContactBtn_up()
		{
			Log.Info("Sending event ContactBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _contactBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
		}

		public void ContactBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event ContactBtn up");
				ContextMarshaller.Marshal(Game, () => _contactBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
			}
			else
			{
				_contactBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
			}
		}

		public void ContactBtn_click_sound_play()
		{
			Log.Info("Sending event ContactBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _contactBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void ContactBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event ContactBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _contactBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_contactBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void ContactBtn_click_sound_default()
		{
			Log.Info("Sending event ContactBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _contactBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void ContactBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event ContactBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _contactBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_contactBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// Each checkbox has four sends: disabled, enabling, enabled and disabling. They are
		/// independent calls, so if a caller shows a change through the in-between state, for
		/// example SharingCheckbox_enabling followed by SharingCheckbox_enabled, the caller issues
		/// both, and nothing here puts them in order.
		/// </summary>
		public void SharingCheckbox_disabled()
		{
			Log.Info("Sending event SharingCheckbox disabled");
			ContextMarshaller.MarshalAsync(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled")));
		}

		public void SharingCheckbox_disabled_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event SharingCheckbox disabled");
				ContextMarshaller.Marshal(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled")));
			}
			else
			{
				_sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled"));
			}
		}

		public void SharingCheckbox_enabling()
		{
			Log.Info("Sending event SharingCheckbox enabling");
			ContextMarshaller.MarshalAsync(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling")));
		}

		public void SharingCheckbox_enabling_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event SharingCheckbox enabling");
				ContextMarshaller.Marshal(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling")));
			}
			else
			{
				_sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling"));
			}
		}

		/// <summary>
		/// Sending enabled does not raise SharingCheckboxClicked. Only a real Clicked from the node
		/// does that, so showing a state and reacting to a click are separate paths.
		/// </summary>
		public void SharingCheckbox_enabled()
		{
			Log.Info("Sending event SharingCheckbox enabled");
			ContextMarshaller.MarshalAsync(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled")));
		}

		public void SharingCheckbox_enabled_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event SharingCheckbox enabled");
				ContextMarshaller.Marshal(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled")));
			}
			else
			{
				_sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled"));
			}
		}

		public void SharingCheckbox_disabling()
		{
			Log.Info("Sending event SharingCheckbox disabling");
			ContextMarshaller.MarshalAsync(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling")));
		}

		public void SharingCheckbox_disabling_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event SharingCheckbox disabling");
				ContextMarshaller.Marshal(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling")));
			}
			else
			{
				_sharingCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling"));
			}
		}


		/// <summary>
		/// Same four-state set as SharingCheckbox, aimed at _notificationsCheckbox's state machine.
		/// </summary>
		public void NotificationsCheckbox_disabled()
		{
			Log.Info("Sending event NotificationsCheckbox disabled");
			ContextMarshaller.MarshalAsync(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled")));
		}

		public void NotificationsCheckbox_disabled_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event NotificationsCheckbox disabled");
				ContextMarshaller.Marshal(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled")));
			}
			else
			{
				_notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled"));
			}
		}

		public void NotificationsCheckbox_enabling()
		{
			Log.Info("Sending event NotificationsCheckbox enabling");
			ContextMarshaller.MarshalAsync(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling")));
		}

		public void NotificationsCheckbox_enabling_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event NotificationsCheckbox enabling");
				ContextMarshaller.Marshal(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling")));
			}
			else
			{
				_notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling"));
			}
		}

		public void NotificationsCheckbox_enabled()
		{
			Log.Info("Sending event NotificationsCheckbox enabled");
			ContextMarshaller.MarshalAsync(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled")));
		}

		/// <summary>
		/// Using the Sync form with marshal false lets the enabled look be applied before the
		/// method returns, for a caller already running where SendEvent may be called directly.
		/// </summary>
		public void NotificationsCheckbox_enabled_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event NotificationsCheckbox enabled");
				ContextMarshaller.Marshal(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled")));
			}
			else
			{
				_notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled"));
			}
		}

		public void NotificationsCheckbox_disabling()
		{
			Log.Info("Sending event NotificationsCheckbox disabling");
			ContextMarshaller.MarshalAsync(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling")));
		}

		public void NotificationsCheckbox_disabling_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event NotificationsCheckbox disabling");
				ContextMarshaller.Marshal(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling")));
			}
			else
			{
				_notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling"));
			}
		}


		/// <summary>
		/// Same four-state set again, for the sounds checkbox. Showing this state does not change
		/// whether the buttons' sound events play; those are separate sends per button.
		/// </summary>
		public void SoundsCheckbox_disabled()
		{
			Log.Info("Sending event SoundsCheckbox disabled");
			ContextMarshaller.MarshalAsync(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled")));
		}

		public void SoundsCheckbox_disabled_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event SoundsCheckbox disabled");
				ContextMarshaller.Marshal(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled")));
			}
			else
			{
				_soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabled"));
			}
		}

		public void SoundsCheckbox_enabling()
		{
			Log.Info("Sending event SoundsCheckbox enabling");
			ContextMarshaller.MarshalAsync(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling")));
		}

		public void SoundsCheckbox_enabling_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event SoundsCheckbox enabling");
				ContextMarshaller.Marshal(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling")));
			}
			else
			{
				_soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabling"));
			}
		}

		public void SoundsCheckbox_enabled()
		{
			Log.Info("Sending event SoundsCheckbox enabled");
			ContextMarshaller.MarshalAsync(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled")));
		}

		public void SoundsCheckbox_enabled_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event SoundsCheckbox enabled");
				ContextMarshaller.Marshal(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled")));
			}
			else
			{
				_soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("enabled"));
			}
		}

		/// <summary>
		/// The disabling string is the counterpart of enabling, and, like it, it is sent once per
		/// call with no follow-up.
		/// </summary>
		public void SoundsCheckbox_disabling()
		{
			Log.Info("Sending event SoundsCheckbox disabling");
			ContextMarshaller.MarshalAsync(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling")));
		}

		public void SoundsCheckbox_disabling_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event SoundsCheckbox disabling");
				ContextMarshaller.Marshal(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling")));
			}
			else
			{
				_soundsCheckbox.StateMachine.SendEvent(new ParamEvent<String>("disabling"));
			}
		}

		/// <summary>
		/// These are the last sends in the file. InviteBtn has sound sends only, and its label
		/// _inviteBtnBtnName is exposed as a node, not as a send target.
		/// </summary>
		public void InviteBtn_click_sound_play()
		{
			Log.Info("Sending event InviteBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _inviteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void InviteBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event InviteBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _inviteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_inviteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void InviteBtn_click_sound_default()
		{
			Log.Info("Sending event InviteBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _inviteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void InviteBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event InviteBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _inviteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_inviteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}


		/// <summary>
		/// Attached to the button's Clicked in InitializeComponent. It logs every click at Info
		/// even when there are no subscribers, then raises the public event. Because it is
		/// protected virtual, an override that skips base loses both the log line and the event.
		/// </summary>
		protected virtual void OndeleteAccountBtnClicked()
		{
			
			Log.Info("deleteAccountBtnClicked");
			// With no subscribers the event field is null. The check avoids a
			// NullReferenceException, so the click is only logged.
			if (deleteAccountBtnClicked != null)
			{
				deleteAccountBtnClicked();
			}
		}

		protected virtual void OnTermsBtnClicked()
		{
			
			Log.Info("TermsBtnClicked");
			if (TermsBtnClicked != null)
			{
				TermsBtnClicked();
			}
		}

		protected virtual void OnLogOutBtnClicked()
		{
			
			Log.Info("LogOutBtnClicked");
			if (LogOutBtnClicked != null)
			{
				LogOutBtnClicked();
			}
		}

		protected virtual void OnfaqBtnClicked()
		{
			
			Log.Info("faqBtnClicked");
			if (faqBtnClicked != null)
			{
				faqBtnClicked();
			}
		}

		protected virtual void OnPrivacyBtnClicked()
		{
			
			Log.Info("PrivacyBtnClicked");
			if (PrivacyBtnClicked != null)
			{
				PrivacyBtnClicked();
			}
		}

		protected virtual void OnfanPageBtnClicked()
		{
			
			Log.Info("fanPageBtnClicked");
			if (fanPageBtnClicked != null)
			{
				fanPageBtnClicked();
			}
		}

		protected virtual void OnsignOutBtnClicked()
		{
			
			Log.Info("signOutBtnClicked");
			if (signOutBtnClicked != null)
			{
				signOutBtnClicked();
			}
		}

		protected virtual void OnConnectBtnClicked()
		{
			
			Log.Info("ConnectBtnClicked");
			if (ConnectBtnClicked != null)
			{
				ConnectBtnClicked();
			}
		}

		/// <summary>
		/// Closing is left to the handler. This method neither hides the popup nor sends
		/// CloseBtn_hide.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		protected virtual void OnReteUsBtnClicked()
		{
			
			Log.Info("ReteUsBtnClicked");
			if (ReteUsBtnClicked != null)
			{
				ReteUsBtnClicked();
			}
		}

		protected virtual void OnContactBtnClicked()
		{
			
			Log.Info("ContactBtnClicked");
			if (ContactBtnClicked != null)
			{
				ContactBtnClicked();
			}
		}

		/// <summary>
		/// This passes on the raw click only. No checkbox state is read or flipped here before
		/// SharingCheckboxClicked is raised.
		/// </summary>
		protected virtual void OnSharingCheckboxClicked()
		{
			
			Log.Info("SharingCheckboxClicked");
			if (SharingCheckboxClicked != null)
			{
				SharingCheckboxClicked();
			}
		}

		protected virtual void OnNotificationsCheckboxClicked()
		{
			
			Log.Info("NotificationsCheckboxClicked");
			if (NotificationsCheckboxClicked != null)
			{
				NotificationsCheckboxClicked();
			}
		}

		protected virtual void OnSoundsCheckboxClicked()
		{
			
			Log.Info("SoundsCheckboxClicked");
			if (SoundsCheckboxClicked != null)
			{
				SoundsCheckboxClicked();
			}
		}

		/// <summary>
		/// This is the last of the fifteen relays, and it follows the same log-then-raise order as
		/// the others.
		/// </summary>
		protected virtual void OnInviteBtnClicked()
		{
			
			Log.Info("InviteBtnClicked");
			if (InviteBtnClicked != null)
			{
				InviteBtnClicked();
			}
		}

		

		/// <summary>
		/// Detaches the fifteen handlers attached in InitializeComponent before Node's own disposal
		/// runs, so a button that outlives this view no longer calls back into it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// Each field is null-checked because it may never have been set, for instance when
			// InitializeComponent threw on an earlier missing node.
			if (_deleteAccountBtn != null)
				_deleteAccountBtn.Clicked -= OndeleteAccountBtnClicked;
			if (_termsBtn != null)
				_termsBtn.Clicked -= OnTermsBtnClicked;
			if (_logOutBtn != null)
				_logOutBtn.Clicked -= OnLogOutBtnClicked;
			if (_faqBtn != null)
				_faqBtn.Clicked -= OnfaqBtnClicked;
			if (_privacyBtn != null)
				_privacyBtn.Clicked -= OnPrivacyBtnClicked;
			if (_fanPageBtn != null)
				_fanPageBtn.Clicked -= OnfanPageBtnClicked;
			if (_signOutBtn != null)
				_signOutBtn.Clicked -= OnsignOutBtnClicked;
			if (_connectBtn != null)
				_connectBtn.Clicked -= OnConnectBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;
			if (_reteUsBtn != null)
				_reteUsBtn.Clicked -= OnReteUsBtnClicked;
			if (_contactBtn != null)
				_contactBtn.Clicked -= OnContactBtnClicked;
			if (_sharingCheckbox != null)
				_sharingCheckbox.Clicked -= OnSharingCheckboxClicked;
			if (_notificationsCheckbox != null)
				_notificationsCheckbox.Clicked -= OnNotificationsCheckboxClicked;
			if (_soundsCheckbox != null)
				_soundsCheckbox.Clicked -= OnSoundsCheckboxClicked;
			if (_inviteBtn != null)
				_inviteBtn.Clicked -= OnInviteBtnClicked;
			// base.Dispose runs last, after every unsubscribe, and receives the same disposing
			// flag. The unsubscribes themselves run whether disposing is true or false.
			base.Dispose(disposing);
		}
	}
}
