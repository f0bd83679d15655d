#pragma warning disable CS0108
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// Meant as a base for a concrete view: subclasses reach the found nodes through the protected
	/// fields and can override the On...Clicked methods. The class holds no state beyond the node
	/// references and its event subscribers.
	/// </summary>
	public class LobbySendViewBase : Node
	{
		/// <summary>
		/// One logger shared by every instance; Trace marks lifecycle steps and Info marks relayed
		/// clicks and marshalled event sends.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbySendViewBase");

		/// <summary>
		/// The root passed to the constructor, which is also added as this node's child, so the
		/// whole searched tree hangs below this view.
		/// </summary>
		public Node SceneRoot => _root;
		/// <summary>
		/// Each public getter only reads its protected field and has no setter, so only this class
		/// and its subclasses can replace a node reference.
		/// </summary>
		protected Node _root;

		public ButtonNode CloseBtn => _closeBtn;
		protected ButtonNode _closeBtn;

		/// <summary>
		/// Slider, StaticText, SliderBg and SendScrollingArea are only looked up and verified; no
		/// member here sends events to them or listens to them.
		/// </summary>
		public Node Slider => _slider;
		protected Node _slider;

		public ButtonNode GiftsFeedBtn => _giftsFeedBtn;
		protected ButtonNode _giftsFeedBtn;

		public ButtonNode InboxBtn => _inboxBtn;
		protected ButtonNode _inboxBtn;

		/// <summary>
		/// Container for most of the controls below: _fConnectBtn through _sliderBg are searched
		/// inside it rather than from _root.
		/// </summary>
		public Node Modes => _modes;
		protected Node _modes;

		public ButtonNode FConnectBtn => _fConnectBtn;
		protected ButtonNode _fConnectBtn;

		/// <summary>
		/// A CheckBoxNode rather than a ButtonNode, yet its Clicked is wired the same way as the
		/// buttons' Clicked.
		/// </summary>
		public CheckBoxNode SelectAllBtn => _selectAllBtn;
		protected CheckBoxNode _selectAllBtn;

		/// <summary>
		/// Found inside _selectAllBtn, not inside _modes, under the lower-case name "sound"; its
		/// events go out through the sound_ methods.
		/// </summary>
		public Node Sound => _sound;
		protected Node _sound;

		public ButtonNode SupportBtn => _supportBtn;
		protected ButtonNode _supportBtn;

		public BitmapTextNode StaticText => _staticText;
		protected BitmapTextNode _staticText;

		public ButtonNode RetryBtn => _retryBtn;
		protected ButtonNode _retryBtn;

		public ButtonNode SendBtn => _sendBtn;
		protected ButtonNode _sendBtn;

		public Node SliderBg => _sliderBg;
		protected Node _sliderBg;

		/// <summary>
		/// Searched from _root, last of all; if _modes or anything inside it is missing, the
		/// constructor throws before reaching this lookup.
		/// </summary>
		public Node SendScrollingArea => _sendScrollingArea;
		protected Node _sendScrollingArea;

		/// <summary>
		/// Order matters here: the base constructor reads root.Game and root.ContentManager, so a
		/// null root fails at that point with NullReferenceException before any lookup runs.
		/// </summary>
		public LobbySendViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copying the bounds makes this view cover the same area as the tree it wraps.
			BoundingRect = root.BoundingRect;
			// The subtree is attached before InitializeComponent, so the lookups and subscriptions
			// act on nodes already under this view.
			AddChild(root);
			// A missing node surfaces as ViewVerificationException from this constructor, so the
			// caller never receives a view without its nodes.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line around the base step; an override that leaves out the base call
		/// also leaves out the base initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Same shape as OnInitialize; the base deinitialization runs only if any override still
		/// calls base.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each lookup is checked right after it runs, so the first missing name throws and every
		/// later field stays null. CloseBtn, Slider, GiftsFeedBtn, InboxBtn, Modes and
		/// SendScrollingArea are searched from _root; FConnectBtn, SelectAllBtn, SupportBtn,
		/// StaticText, RetryBtn, SendBtn and SliderBg from _modes; sound from _selectAllBtn. A
		/// parent has to be found before its children are searched. Clicked handlers are attached
		/// only after every lookup has passed, so a failed lookup leaves no handler on any node.
		/// </summary>
		private void InitializeComponent(Node root) 
		{
			_root = root;

			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_slider = _root.BfSearch<Node>("Slider");
			if (_slider == null) throw new ViewVerificationException("Can not find field _slider");
			_giftsFeedBtn = _root.BfSearch<ButtonNode>("GiftsFeedBtn");
			if (_giftsFeedBtn == null) throw new ViewVerificationException("Can not find field _giftsFeedBtn");
			_inboxBtn = _root.BfSearch<ButtonNode>("InboxBtn");
			if (_inboxBtn == null) throw new ViewVerificationException("Can not find field _inboxBtn");
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_fConnectBtn = _modes.BfSearch<ButtonNode>("FConnectBtn");
			if (_fConnectBtn == null) throw new ViewVerificationException("Can not find field _fConnectBtn");
			_selectAllBtn = _modes.BfSearch<CheckBoxNode>("SelectAllBtn");
			if (_selectAllBtn == null) throw new ViewVerificationException("Can not find field _selectAllBtn");
			_sound = _selectAllBtn.BfSearch<Node>("sound");
			if (_sound == null) throw new ViewVerificationException("Can not find field _sound");
			_supportBtn = _modes.BfSearch<ButtonNode>("SupportBtn");
			if (_supportBtn == null) throw new ViewVerificationException("Can not find field _supportBtn");
			_staticText = _modes.BfSearch<BitmapTextNode>("StaticText");
			if (_staticText == null) throw new ViewVerificationException("Can not find field _staticText");
			_retryBtn = _modes.BfSearch<ButtonNode>("RetryBtn");
			if (_retryBtn == null) throw new ViewVerificationException("Can not find field _retryBtn");
			_sendBtn = _modes.BfSearch<ButtonNode>("SendBtn");
			if (_sendBtn == null) throw new ViewVerificationException("Can not find field _sendBtn");
			_sliderBg = _modes.BfSearch<Node>("SliderBg");
			if (_sliderBg == null) throw new ViewVerificationException("Can not find field _sliderBg");
			_sendScrollingArea = _root.BfSearch<Node>("SendScrollingArea");
			if (_sendScrollingArea == null) throw new ViewVerificationException("Can not find field _sendScrollingArea");

			_closeBtn.Clicked += OnCloseBtnClicked;
			_giftsFeedBtn.Clicked += OnGiftsFeedBtnClicked;
			_inboxBtn.Clicked += OnInboxBtnClicked;
			_fConnectBtn.Clicked += OnFConnectBtnClicked;
			_selectAllBtn.Clicked += OnSelectAllBtnClicked;
			_supportBtn.Clicked += OnSupportBtnClicked;
			_retryBtn.Clicked += OnRetryBtnClicked;
			_sendBtn.Clicked += OnSendBtnClicked;

		}

		/// <summary>
		/// Like every non-Sync sender below, logs and then hands a lambda and Game to
		/// ContextMarshaller.MarshalAsync; the lambda reads _closeBtn when it is invoked, not when
		/// this method is called.
		/// </summary>
		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			// The event is a ParamEvent<string> whose only content is the literal name, and
			// nothing here checks that the state machine knows that name.
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));

		}

		/// <summary>
		/// Sync counterpart used by every node group: with marshal true, the default, the same
		/// event goes through ContextMarshaller.Marshal instead of MarshalAsync; with marshal
		/// false, SendEvent runs directly on the calling thread, so the caller decides whether that
		/// is the right place to touch the node.
		/// </summary>
		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
				// This branch writes no log line, unlike the marshalled one, so direct sends do
				// not appear in the Info log.
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}

		}

		/// <summary>
		/// The click_sound_play and click_sound_default pair exists with this same shape for
		/// CloseBtn, GiftsFeedBtn, InboxBtn, FConnectBtn, SupportBtn, RetryBtn and SendBtn.
		/// </summary>
		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));

		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}

		}

		/// <summary>
		/// Same pattern as the CloseBtn pair, aimed at _giftsFeedBtn.
		/// </summary>
		public void GiftsFeedBtn_click_sound_play()
		{
			Log.Info("Sending event GiftsFeedBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));

		}

		public void GiftsFeedBtn_click_sound_play_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event GiftsFeedBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
				_giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}

		}

		public void GiftsFeedBtn_click_sound_default()
		{
			Log.Info("Sending event GiftsFeedBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));

		}

		public void GiftsFeedBtn_click_sound_default_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event GiftsFeedBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
				_giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}

		}

		/// <summary>
		/// Same pattern again, aimed at _inboxBtn.
		/// </summary>
		public void InboxBtn_click_sound_play()
		{
			Log.Info("Sending event InboxBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));

		}

		public void InboxBtn_click_sound_play_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event InboxBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
				_inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}

		}

		public void InboxBtn_click_sound_default()
		{
			Log.Info("Sending event InboxBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));

		}

		public void InboxBtn_click_sound_default_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event InboxBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
				_inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}

		}

		/// <summary>
		/// The Modes methods target the _modes container's own state machine, not its children;
		/// no_friends, loading, no_gifts_fb, no_gifts, error and hide_msg are the only strings this
		/// class sends to it.
		/// </summary>
		public void Modes_no_friends()
		{
			Log.Info("Sending event Modes no_friends");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_friends")));

		}

		/// <summary>
		/// Choosing between the _Sync form and the plain form only changes how the send is
		/// marshalled; the event string is the same.
		/// </summary>
		public void Modes_no_friends_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event Modes no_friends");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_friends")));
            }
            else
            {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("no_friends"));
			}

		}

		public void Modes_loading()
		{
			Log.Info("Sending event Modes loading");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("loading")));

		}

		public void Modes_loading_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event Modes loading");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("loading")));
            }
            else
            {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("loading"));
			}

		}

		public void Modes_no_gifts_fb()
		{
			Log.Info("Sending event Modes no_gifts_fb");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts_fb")));

		}

		public void Modes_no_gifts_fb_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event Modes no_gifts_fb");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts_fb")));
            }
            else
            {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts_fb"));
			}

		}

		public void Modes_no_gifts()
		{
			Log.Info("Sending event Modes no_gifts");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts")));

		}

		public void Modes_no_gifts_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event Modes no_gifts");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts")));
            }
            else
            {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts"));
			}

		}

		/// <summary>
		/// Sends error to the same _modes state machine; nothing in this class retries on its own,
		/// and RetryBtnClicked is raised only when _retryBtn reports a click.
		/// </summary>
		public void Modes_error()
		{
			Log.Info("Sending event Modes error");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("error")));

		}

		public void Modes_error_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event Modes error");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("error")));
            }
            else
            {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("error"));
			}

		}

		/// <summary>
		/// hide_msg follows the same shape as the other Modes senders.
		/// </summary>
		public void Modes_hide_msg()
		{
			Log.Info("Sending event Modes hide_msg");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg")));

		}

		public void Modes_hide_msg_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event Modes hide_msg");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg")));
            }
            else
            {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg"));
			}

		}

		/// <summary>
		/// _fConnectBtn was found inside _modes, but its events go to its own state machine, not to
		/// the container's.
		/// </summary>
		public void FConnectBtn_click_sound_play()
		{
			Log.Info("Sending event FConnectBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));

		}

		public void FConnectBtn_click_sound_play_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event FConnectBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
				_fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}

		}

		public void FConnectBtn_click_sound_default()
		{
			Log.Info("Sending event FConnectBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));

		}

		public void FConnectBtn_click_sound_default_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event FConnectBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
				_fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}

		}

		/// <summary>
		/// SelectAllBtn takes hide and up but has no click-sound pair, unlike the ButtonNode
		/// fields.
		/// </summary>
		public void SelectAllBtn_hide()
		{
			Log.Info("Sending event SelectAllBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _selectAllBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));

		}

		public void SelectAllBtn_hide_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SelectAllBtn hide");
				ContextMarshaller.Marshal(Game, () => _selectAllBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
				_selectAllBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}

		}

		public void SelectAllBtn_up()
		{
			Log.Info("Sending event SelectAllBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _selectAllBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));

		}

		public void SelectAllBtn_up_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SelectAllBtn up");
				ContextMarshaller.Marshal(Game, () => _selectAllBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
				_selectAllBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}

		}

		/// <summary>
		/// The sound_ methods address the node found inside _selectAllBtn; the prefix is that
		/// node's lower-case name, and the two strings sent are sound and empty.
		/// </summary>
		public void sound_sound()
		{
			Log.Info("Sending event sound sound");
			ContextMarshaller.MarshalAsync(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("sound")));

		}

		public void sound_sound_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event sound sound");
				ContextMarshaller.Marshal(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("sound")));
            }
            else
            {
				_sound.StateMachine.SendEvent(new ParamEvent<string>("sound"));
			}

		}

		public void sound_empty()
		{
			Log.Info("Sending event sound empty");
			ContextMarshaller.MarshalAsync(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("empty")));

		}

		public void sound_empty_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event sound empty");
				ContextMarshaller.Marshal(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
				_sound.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}

		}

		/// <summary>
		/// SupportBtn, RetryBtn and SendBtn each accept dis, up and both click-sound events: four
		/// senders plus four _Sync forms per button.
		/// </summary>
		public void SupportBtn_dis()
		{
			Log.Info("Sending event SupportBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));

		}

		public void SupportBtn_dis_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SupportBtn dis");
				ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
				_supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}

		}

		public void SupportBtn_up()
		{
			Log.Info("Sending event SupportBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));

		}

		public void SupportBtn_up_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SupportBtn up");
				ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
				_supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}

		}

		public void SupportBtn_click_sound_play()
		{
			Log.Info("Sending event SupportBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));

		}

		public void SupportBtn_click_sound_play_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SupportBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
				_supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}

		}

		public void SupportBtn_click_sound_default()
		{
			Log.Info("Sending event SupportBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));

		}

		public void SupportBtn_click_sound_default_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SupportBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
				_supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}

		}

		/// <summary>
		/// Same set as SupportBtn, aimed at _retryBtn.
		/// </summary>
		public void RetryBtn_dis()
		{
			Log.Info("Sending event RetryBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));

		}

		public void RetryBtn_dis_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event RetryBtn dis");
				ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
				_retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}

		}

		public void RetryBtn_up()
		{
			Log.Info("Sending event RetryBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));

		}

		public void RetryBtn_up_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event RetryBtn up");
				ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
				_retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}

		}

		public void RetryBtn_click_sound_play()
		{
			Log.Info("Sending event RetryBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));

		}

		public void RetryBtn_click_sound_play_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event RetryBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
				_retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}

		}

		public void RetryBtn_click_sound_default()
		{
			Log.Info("Sending event RetryBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));

		}

		public void RetryBtn_click_sound_default_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event RetryBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
				_retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}

		}

		/// <summary>
		/// Same set once more, aimed at _sendBtn, the last node with senders.
		/// </summary>
		public void SendBtn_dis()
		{
			Log.Info("Sending event SendBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _sendBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));

		}

		public void SendBtn_dis_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SendBtn dis");
				ContextMarshaller.Marshal(Game, () => _sendBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
				_sendBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}

		}

		public void SendBtn_up()
		{
			Log.Info("Sending event SendBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _sendBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));

		}

		public void SendBtn_up_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SendBtn up");
				ContextMarshaller.Marshal(Game, () => _sendBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
				_sendBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}

		}

		public void SendBtn_click_sound_play()
		{
			Log.Info("Sending event SendBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _sendBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));

		}

		public void SendBtn_click_sound_play_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SendBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _sendBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
				_sendBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}

		}

		public void SendBtn_click_sound_default()
		{
			Log.Info("Sending event SendBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _sendBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));

		}

		public void SendBtn_click_sound_default_Sync(bool marshal = true)
		{
            if (marshal)
            {
				Log.Info("Sending event SendBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _sendBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
				_sendBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}

		}


		/// <summary>
		/// Raised only from the matching On...Clicked handlers; none of them carries arguments, so
		/// a listener learns only which control fired.
		/// </summary>
		public event Action CloseBtnClicked;
		public event Action GiftsFeedBtnClicked;
		public event Action InboxBtnClicked;
		public event Action FConnectBtnClicked;
		public event Action SelectAllBtnClicked;
		public event Action SupportBtnClicked;
		public event Action RetryBtnClicked;
		public event Action SendBtnClicked;

		/// <summary>
		/// Attached to _closeBtn.Clicked in InitializeComponent. An override that leaves out the
		/// base call suppresses both the log line and CloseBtnClicked. With no subscribers, the
		/// null-conditional Invoke makes the click a no-op.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
		}

		protected virtual void OnGiftsFeedBtnClicked()
		{
			Log.Info("GiftsFeedBtnClicked");
            GiftsFeedBtnClicked?.Invoke();
		}

		protected virtual void OnInboxBtnClicked()
		{
			Log.Info("InboxBtnClicked");
            InboxBtnClicked?.Invoke();
		}

		protected virtual void OnFConnectBtnClicked()
		{
			Log.Info("FConnectBtnClicked");
            FConnectBtnClicked?.Invoke();
		}

		/// <summary>
		/// Fires for the CheckBoxNode just as for the buttons; nothing about the check box is
		/// passed on, so a listener has to read SelectAllBtn itself.
		/// </summary>
		protected virtual void OnSelectAllBtnClicked()
		{
			Log.Info("SelectAllBtnClicked");
            SelectAllBtnClicked?.Invoke();
		}

		protected virtual void OnSupportBtnClicked()
		{
			Log.Info("SupportBtnClicked");
            SupportBtnClicked?.Invoke();
		}

		protected virtual void OnRetryBtnClicked()
		{
			Log.Info("RetryBtnClicked");
            RetryBtnClicked?.Invoke();
		}

		/// <summary>
		/// Like the other seven handlers, this is the only place that raises its public event.
		/// </summary>
		protected virtual void OnSendBtnClicked()
		{
			Log.Info("SendBtnClicked");
            SendBtnClicked?.Invoke();
		}

		/// <summary>
		/// Removes the eight Clicked handlers before base.Dispose runs, so the nodes no longer hold
		/// delegates that point at this view. Subscribers to this view's own public events are not
		/// cleared here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

            // The null checks cover fields that were never assigned, which happens when
            // InitializeComponent threw partway through its lookups.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_giftsFeedBtn != null) _giftsFeedBtn.Clicked -= OnGiftsFeedBtnClicked;
            if (_inboxBtn != null) _inboxBtn.Clicked -= OnInboxBtnClicked;
            if (_fConnectBtn != null) _fConnectBtn.Clicked -= OnFConnectBtnClicked;
            if (_selectAllBtn != null) _selectAllBtn.Clicked -= OnSelectAllBtnClicked;
            if (_supportBtn != null) _supportBtn.Clicked -= OnSupportBtnClicked;
            if (_retryBtn != null) _retryBtn.Clicked -= OnRetryBtnClicked;
            if (_sendBtn != null) _sendBtn.Clicked -= OnSendBtnClicked;


			base.Dispose(disposing);
		}

	}
}
