/*
 * Wraps a scene node that was built elsewhere and binds five named children: three buttons and two
 * bitmap text nodes. If any of them is missing, construction fails with ViewVerificationException.
 * The Clicked events of the three buttons are relayed as this view's own parameterless events.
 * Other methods send named string events to the close button's state machine, either through
 * ContextMarshaller or directly. Dispose removes the click handlers that construction attached.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
#pragma warning disable 0108, 0114
	public class CandylandMagicItemcandy_land_magic_chips_autocompensation_inboxViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_autocompensation_inboxViewBase");
		
		protected Node _root;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;
		protected BitmapTextNode _amount;
		protected ButtonNode _infoBtn;
		protected BitmapTextNode _promo;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}
		
		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}
		
		public BitmapTextNode Amount
		{
			get { return _amount; }
		}
		
		
		public ButtonNode InfoBtn
		{
			get { return _infoBtn; }
		}
		
		public BitmapTextNode Promo
		{
			get { return _promo; }
		}
		
		/// <summary>
		/// The root must not be null, because its Game and ContentManager feed the base
		/// constructor. InitializeComponent runs last, so a missing child throws only after the
		/// root has already been added as a child.
		/// </summary>
		public CandylandMagicItemcandy_land_magic_chips_autocompensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Lookups run in a fixed order, and the first missing name throws, leaving the later
		/// fields null. For example, if "amount" is absent, _infoBtn and _promo are never set.
		/// Click handlers are attached only after all five lookups succeed, so a failed lookup
		/// leaves no handler attached to any button.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
		
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
		
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
		
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
		
			_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
			
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
		
			_promo = _root.BfSearch<BitmapTextNode>("promo");
			
			if (_promo == null) throw new ViewVerificationException("Can not find field _promo");
		
			_closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
		}
		
		/// <summary>
		/// These events stay null until someone subscribes. Each is raised only from its matching
		/// On...Clicked method.
		/// </summary>
		public event Action CloseBtnClicked;
		public event Action OkBtnClicked;
		public event Action InfoBtnClicked;
		
		/// <summary>
		/// Logs the event, then hands the send to ContextMarshaller.MarshalAsync for this view's
		/// Game. The string "hide" must match an event name the button's state machine knows.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
			);
		}
		
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal and is logged. With
		/// false, the event is sent to the state machine at once on the caller's thread, with no
		/// log entry.
		/// </summary>
		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn hide");
		
				ContextMarshaller.Marshal(Game, () =>			
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
				);
			}
			else
			{			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}			
		}
		
		
		/// <summary>
		/// Same pattern as CloseBtn_hide, but it sends "up".
		/// </summary>
		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
			);
		}
		
		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn up");
		
				ContextMarshaller.Marshal(Game, () =>			
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
				);
			}
			else
			{			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}			
		}
		
		/// <summary>
		/// Sends "click_sound_play" through MarshalAsync, with the same logging as the other async
		/// senders.
		/// </summary>
		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
			);
		}
		
		/// <summary>
		/// Passing false skips both the marshaller and the log, so the state machine is called on
		/// the current thread.
		/// </summary>
		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
		
				ContextMarshaller.Marshal(Game, () =>			
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
				);
			}
			else
			{			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}			
		}
		
		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
			);
		}
		
		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
		
				ContextMarshaller.Marshal(Game, () =>			
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
				);
			}
			else
			{			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}			
		}
		
		
		
		
		/// <summary>
		/// These methods are virtual; an override that does not call the base method stops the
		/// public event from firing. The null check avoids invoking an event that has no
		/// subscribers.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if(CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			if(OkBtnClicked != null)
			{
				OkBtnClicked();
			}
		}
		
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if(InfoBtnClicked != null)
			{
				InfoBtnClicked();
			}
		}
		
		/// <summary>
		/// The buttons hold references back to this view through the handlers, so those handlers
		/// are detached before base disposal. The null checks cover fields that a failed lookup
		/// left unset.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
		
			if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if(_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
		
			base.Dispose(disposing);
		}
	}
#pragma warning restore 0108, 0114


}
