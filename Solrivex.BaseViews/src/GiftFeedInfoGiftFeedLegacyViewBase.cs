/*
 * Wraps an existing scene node as a gift feed entry view. The constructor adopts the root's
 * bounds, adds the root as a child, then binds two buttons and three text nodes found by name,
 * throwing ViewVerificationException when any is missing. Button Clicked events are forwarded to
 * the public DeleteBtnClicked and AcceptBtnClicked events through overridable handlers. Further
 * methods send named string events to each button's state machine, either through
 * ContextMarshaller or directly. Dispose detaches the click handlers before the base cleanup.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using View = Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    public class GiftFeedInfoGiftFeedLegacyViewBase : Node 
    {
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(GiftFeedInfoGiftFeedLegacyViewBase));

		protected Node _root;
		protected ButtonNode _deleteBtn;
		protected ButtonNode _acceptBtn;
		protected BitmapTextNode _btnName;
		protected BitmapTextNode _nameText;
		protected BitmapTextNode _infoText;
		

        public GiftFeedInfoGiftFeedLegacyViewBase(Node root) : base(root.Game, root.ContentManager)
        {
			Log.Trace("Constructor");
            // Bounds come from root before it is attached, so the wrapper covers the same
            // rectangle as the scene it hosts.
            BoundingRect = root.BoundingRect;	
            AddChild(root);	
            // Binding runs after AddChild; if a node is missing, the constructor throws and no
            // instance is returned.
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
		/// Each lookup is checked at once, so the first missing node stops binding and later fields
		/// stay null. BtnName is searched from _acceptBtn, not _root, so the accept button must be
		/// bound before it.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			// bind node sceneRoot as _root
			_root = root;
			// bind node deleteBtn as _deleteBtn
			_deleteBtn = _root.BfSearch<ButtonNode>("DeleteBtn");
			if (_deleteBtn == null) throw new View.ViewVerificationException("Can not find field _deleteBtn");
			// bind node acceptBtn as _acceptBtn
			_acceptBtn = _root.BfSearch<ButtonNode>("AcceptBtn");
			if (_acceptBtn == null) throw new View.ViewVerificationException("Can not find field _acceptBtn");
			// bind node btnName as _btnName
			_btnName = _acceptBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null) throw new View.ViewVerificationException("Can not find field _btnName");
			// bind node nameText as _nameText
			_nameText = _root.BfSearch<BitmapTextNode>("NameText");
			if (_nameText == null) throw new View.ViewVerificationException("Can not find field _nameText");
			// bind node infoText as _infoText
			_infoText = _root.BfSearch<BitmapTextNode>("InfoText");
			if (_infoText == null) throw new View.ViewVerificationException("Can not find field _infoText");
		
			// Bind DeleteBtn events
			_deleteBtn.Clicked += OnDeleteBtnClicked;
			
			// Bind AcceptBtn events
			_acceptBtn.Clicked += OnAcceptBtnClicked;
			
        }
		
		
		

		
		
		// Expose node sceneRoot
		public Node SceneRoot => _root;
		// Expose node deleteBtn
		public ButtonNode DeleteBtn => _deleteBtn;
		// Expose node acceptBtn
		public ButtonNode AcceptBtn => _acceptBtn;
		// Expose node btnName
		public BitmapTextNode BtnName => _btnName;
		// Expose node nameText
		public BitmapTextNode NameText => _nameText;
		// Expose node infoText
		public BitmapTextNode InfoText => _infoText;
		// Action DeleteBtnClicked
		public event System.Action DeleteBtnClicked;
		// Action AcceptBtnClicked
		public event System.Action AcceptBtnClicked;
		

		

		
        
			/// <summary>
			/// Hands the click_sound_play event for the delete button's state machine to
			/// ContextMarshaller.MarshalAsync with the Game; the log line is written before that
			/// call.
			/// </summary>
			public void DeleteBtn_click_sound_play()
			{
				Log.Info("Sending event DeleteBtn click_sound_play");
				ContextMarshaller.MarshalAsync(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			
			/// <summary>
			/// With marshal true, the default, the event goes through ContextMarshaller.Marshal;
			/// with false it is sent directly on the calling thread and no log line is written.
			/// </summary>
			public void DeleteBtn_click_sound_play_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event DeleteBtn click_sound_play");
					ContextMarshaller.Marshal(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				}
				else
				{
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
				if (marshal)
				{
					Log.Info("Sending event DeleteBtn click_sound_default");
					ContextMarshaller.Marshal(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				}
				else
				{
					_deleteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
				}
			}
			
        
			public void AcceptBtn_click_sound_play()
			{
				Log.Info("Sending event AcceptBtn click_sound_play");
				ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			
			public void AcceptBtn_click_sound_play_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event AcceptBtn click_sound_play");
					ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				}
				else
				{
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
				if (marshal)
				{
					Log.Info("Sending event AcceptBtn click_sound_default");
					ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				}
				else
				{
					_acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
				}
			}
			
        
		/// <summary>
		/// An override that does not call base stops DeleteBtnClicked from being raised; with no
		/// subscribers the ?. makes the click a no-op.
		/// </summary>
		protected virtual void OnDeleteBtnClicked()
		{
			Log.Info("DeleteBtnClicked");
			DeleteBtnClicked?.Invoke();
		}
		protected virtual void OnAcceptBtnClicked()
		{
			Log.Info("AcceptBtnClicked");
			AcceptBtnClicked?.Invoke();
		}
        

		/// <summary>
		/// The null checks let handlers be removed even if binding stopped before a button was
		/// found; they are detached before base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// unbind events DeleteBtn
			if(_deleteBtn != null) _deleteBtn.Clicked -= OnDeleteBtnClicked;
			// unbind events AcceptBtn
			if(_acceptBtn != null) _acceptBtn.Clicked -= OnAcceptBtnClicked;
			base.Dispose(disposing);
		}
    }

   
}
