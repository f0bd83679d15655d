/*
 * Wraps a scene subtree with delete and accept buttons, a bitmap label inside the accept button,
 * and a TTF name text plus an info text under the root. Construction attaches the root, resolves
 * every node by name, and throws ViewVerificationException at the first one that is missing.
 * Methods send click_sound_play or click_sound_default string events to either button's state
 * machine. The plain methods go through ContextMarshaller.MarshalAsync, while the _Sync variants
 * go through ContextMarshaller.Marshal or send directly. Button clicks are relayed to
 * DeleteBtnClicked and AcceptBtnClicked, and Dispose removes those handlers.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// Base class for automatically generated views 
	/// Please don't use this class for writing any logic, use Code view instead.
	/// </summary>
	public class GiftFeedInfoGiftFeedGabyViewBase: Node
	{
		#region Components
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GiftFeedInfoGiftFeedGabyViewBase");
		#endregion
		#region Fields
		
		protected Node _root;
		
		
		protected ButtonNode _deleteBtn;
		
		
		protected ButtonNode _acceptBtn;
		
		
		/// <summary>
		/// Found under AcceptBtn rather than under the root, so the scene must nest this label
		/// inside that button.
		/// </summary>
		protected BitmapTextNode _btnName;
		
		
		/// <summary>
		/// The only TtfTextNode in this view; the other labels are BitmapTextNode.
		/// </summary>
		protected TtfTextNode _nameText;
		
		
		protected BitmapTextNode _infoText;
		
		#endregion
		#region Properties
		
		public Node SceneRoot 
		{
			get { return _root; }
		}
		
		
		public ButtonNode DeleteBtn 
		{
			get { return _deleteBtn; }
		}
		
		
		public ButtonNode AcceptBtn 
		{
			get { return _acceptBtn; }
		}
		
		
		public BitmapTextNode BtnName 
		{
			get { return _btnName; }
		}
		
		
		public TtfTextNode NameText 
		{
			get { return _nameText; }
		}
		
		
		public BitmapTextNode InfoText 
		{
			get { return _infoText; }
		}
		
		#endregion
		
		
		#region Events
		
		public event Action DeleteBtnClicked;
		
		public event Action AcceptBtnClicked;
		
		#endregion
		
		public GiftFeedInfoGiftFeedGabyViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// AcceptBtn is resolved and checked before BtnName because the BtnName search starts from
		/// it; swapping those lines would dereference a null field.
		/// </summary>
		private void InitializeComponent(Node root)
		{			
			_root = root;
			_deleteBtn = _root.BfSearch<ButtonNode>("DeleteBtn");
			if (_deleteBtn == null) throw new ViewVerificationException("Can not find field _deleteBtn");
			_acceptBtn = _root.BfSearch<ButtonNode>("AcceptBtn");
			if (_acceptBtn == null) throw new ViewVerificationException("Can not find field _acceptBtn");
			_btnName = _acceptBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
			_nameText = _root.BfSearch<TtfTextNode>("NameText");
			if (_nameText == null) throw new ViewVerificationException("Can not find field _nameText");
			_infoText = _root.BfSearch<BitmapTextNode>("InfoText");
			if (_infoText == null) throw new ViewVerificationException("Can not find field _infoText");
			_deleteBtn.Clicked += OnDeleteBtnClicked;
			_acceptBtn.Clicked += OnAcceptBtnClicked;
			
		}
		
		/// <summary>
		/// Sends to the delete button's own state machine; this variant passes the send to
		/// ContextMarshaller.MarshalAsync.
		/// </summary>
		public void DeleteBtn_click_sound_play()
		{
			Log.Info("Sending event DeleteBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal with a log line; with
		/// false, it runs straight on the caller's thread and logs nothing.
		/// </summary>
		public void DeleteBtn_click_sound_play_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event DeleteBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void DeleteBtn_click_sound_default()
		{
			Log.Info("Sending event DeleteBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void DeleteBtn_click_sound_default_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event DeleteBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		/// <summary>
		/// Follows the same four-method pattern as the delete button, aimed at the accept button's
		/// state machine.
		/// </summary>
		public void AcceptBtn_click_sound_play()
		{
			Log.Info("Sending event AcceptBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void AcceptBtn_click_sound_play_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event AcceptBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void AcceptBtn_click_sound_default()
		{
			Log.Info("Sending event AcceptBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void AcceptBtn_click_sound_default_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event AcceptBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		#region Behaviour

		/// <summary>
		/// Raises DeleteBtnClicked only when a subscriber exists; an override that skips this base
		/// call suppresses it.
		/// </summary>
		protected virtual void OnDeleteBtnClicked()
		{
			Log.Info("DeleteBtnClicked");
			if (DeleteBtnClicked != null)
			{
				DeleteBtnClicked();
			}
		}

		protected virtual void OnAcceptBtnClicked()
		{
			Log.Info("AcceptBtnClicked");
			if (AcceptBtnClicked != null)
			{
				AcceptBtnClicked();
			}
		}

		#endregion

		/// <summary>
		/// Removes both handlers attached in InitializeComponent before base disposal; each null
		/// check guards a button left unset by a failed lookup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_deleteBtn != null) _deleteBtn.Clicked -= OnDeleteBtnClicked;
			if (_acceptBtn != null) _acceptBtn.Clicked -= OnAcceptBtnClicked;
			base.Dispose(disposing);
		}
	} // class GiftFeedInfoGiftFeedGabyViewBase
} // namespace Solrivex.BaseViews
