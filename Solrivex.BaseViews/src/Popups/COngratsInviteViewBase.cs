/*
 * Wraps a loaded scene tree as a popup view. The constructor adopts the given root as a child,
 * then InitializeComponent caches seven named nodes under it and throws ViewVerificationException
 * if any is missing. Clicks on the close and collect buttons pass through protected virtual
 * handlers that log them and re-raise them as this class's public events, and Dispose detaches
 * those handlers. PopupStates_friends_Sync sends the "friends" event to the PopupStates node's
 * state machine.
 */
using System;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.BaseViews.Popups
{

    public class COngratsInviteViewBase : Node
    {
        
        #region Logger
        /// <summary>
        /// One static logger per class, named after the class and shared by every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("COngratsInviteViewBase");
        #endregion
        
        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;
		
        /// <summary>
        /// _vIPBonusText node - cached value.
        /// </summary>
        protected BitmapTextNode _vIPBonusText;
		
        /// <summary>
        /// _friendsBonusText node - cached value.
        /// </summary>
        protected BitmapTextNode _friendsBonusText;
		
        /// <summary>
        /// _shareBonusText node - cached value.
        /// </summary>
        protected BitmapTextNode _shareBonusText;
		
        /// <summary>
        /// _rewardText node - cached value.
        /// </summary>
        protected BitmapTextNode _rewardText;
		
        /// <summary>
        /// _closeBtn node - cached value.
        /// </summary>
        protected ButtonNode _closeBtn;
		
        /// <summary>
        /// _collectBtn node - cached value.
        /// </summary>
        protected ButtonNode _collectBtn;
		
        /// <summary>
        /// _popupStates node - cached value.
        /// </summary>
        protected Node _popupStates;
		
        /// <summary>
        /// Occurs when CloseBtn clicked.
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// Occurs when CollectBtn clicked.
        /// </summary>
        public event Action CollectBtnClicked;
		/// <summary>
		/// Returns the button cached by InitializeComponent, so it is set once the constructor has
		/// returned.
		/// </summary>
		public ButtonNode CollectBtn
		{
			get { return _collectBtn; }
		}
		
		
        public COngratsInviteViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
			
			
            // The bounds are copied from root so this wrapper covers the same rectangle as the
            // scene it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, and a missing node throws out of the constructor, so no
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
        /// Each lookup is followed by a null check naming the field, so a scene lacking any node
        /// fails at construction rather than at first use; handlers are attached only after every
        /// lookup has passed.
        /// </summary>
        private void InitializeComponent(Node root) {

            _root = root;
			
            _vIPBonusText = _root.BfSearch<BitmapTextNode>("VIPBonusText");
            if(_vIPBonusText == null) throw new ViewVerificationException("Can not find field _vIPBonusText");
			
            _friendsBonusText = _root.BfSearch<BitmapTextNode>("FriendsBonusText");
            if(_friendsBonusText == null) throw new ViewVerificationException("Can not find field _friendsBonusText");
			
            _shareBonusText = _root.BfSearch<BitmapTextNode>("ShareBonusText");
            if(_shareBonusText == null) throw new ViewVerificationException("Can not find field _shareBonusText");
			
            _rewardText = _root.BfSearch<BitmapTextNode>("RewardText");
            if(_rewardText == null) throw new ViewVerificationException("Can not find field _rewardText");
			
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			
            _collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
            if(_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
			
            _popupStates = _root.BfSearch<Node>("PopupStates");
            if(_popupStates == null) throw new ViewVerificationException("Can not find field _popupStates");
			
          _closeBtn.Clicked += OnCloseBtnClicked;
          _collectBtn.Clicked += OnCollectBtnClicked;
			
        }
		
		/// <summary>
		/// With marshal true, the default, the send goes through ContextMarshaller.Marshal with
		/// this.Game and is logged; with false it runs at once on the calling thread and is not
		/// logged.
		/// </summary>
		public void PopupStates_friends_Sync(bool marshal = true)
        {
          if (marshal)
          {
            Log.Info("Sending event PopupStates friends");
            ContextMarshaller.Marshal(this.Game, () => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("friends")));
          }
          else
          {
            _popupStates.StateMachine.SendEvent(new ParamEvent<string>("friends"));
          }
        }
		
		
        protected virtual void OnCloseBtnClicked()
        {
          Log.Info("CloseBtnClicked");
          // Skips the call when nothing has subscribed, which would otherwise throw
          // NullReferenceException.
          if (CloseBtnClicked != null)
          {
            CloseBtnClicked();
          }
        }
		
        protected virtual void OnCollectBtnClicked()
        {
          Log.Info("CollectBtnClicked");
          if (CollectBtnClicked != null)
          {
            CollectBtnClicked();
          }
        }
		

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks keep Dispose from throwing for any button field that was never set.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
            base.Dispose(disposing);
        }

    }
    
}
