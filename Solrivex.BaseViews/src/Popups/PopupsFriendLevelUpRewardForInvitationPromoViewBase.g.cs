using System;
using System.Runtime.CompilerServices;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;

using Solrivex.Common;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// GamblersPoker.Popups.PopupsFriendLevelUpRewardForInvitationPromo Abstract Component View Base
    /// </summary>
    public class PopupsFriendLevelUpRewardForInvitationPromoViewBase: Node
    {
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsFriendLevelUpRewardForInvitationPromoViewBase));
    
        /// <summary>
        /// Root visual node
        /// </summary>
        protected Node _root;
        public Node SceneRoot => _root;
    
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public ButtonNode CloseBtn => _closeBtn;
        
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected ButtonNode _scrollingRightBtn;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public ButtonNode ScrollingRightBtn => _scrollingRightBtn;
        
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected ButtonNode _scrollingLeftBtn;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public ButtonNode ScrollingLeftBtn => _scrollingLeftBtn;
        
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected BitmapTextNode _coinsTxt;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public BitmapTextNode CoinsTxt => _coinsTxt;
        
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected Node _userHolder;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public Node UserHolder => _userHolder;
        
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected Node _userScrolingHolder;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public Node UserScrolingHolder => _userScrolingHolder;
        
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected Node _contentType;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public Node ContentType => _contentType;
        
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected BitmapTextNode _mupltiplierTxt;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public BitmapTextNode MupltiplierTxt => _mupltiplierTxt;
        
        
        /// <summary>
        /// Extracted from node
        /// </summary>
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Extracted from node
        /// </summary>
        public ButtonNode CollectBtn => _collectBtn;
        
        /// <summary>
        /// Invoked when Button CloseBtn changes its state to Clicked
        /// </summary>
        public event Action CloseBtnClicked;    
        
        /// <summary>
        /// Invoked when Button ScrollingRightBtn changes its state to Clicked
        /// </summary>
        public event Action ScrollingRightBtnClicked;    
        
        /// <summary>
        /// Invoked when Button ScrollingLeftBtn changes its state to Clicked
        /// </summary>
        public event Action ScrollingLeftBtnClicked;    
        
        /// <summary>
        /// Invoked when Button CollectBtn changes its state to Clicked
        /// </summary>
        public event Action CollectBtnClicked;    
        
        /// <summary>
        /// Initializes the PopupsFriendLevelUpRewardForInvitationPromoViewBase instance. Should not be called directly, use the one receiving node
        /// </summary>
        /// <param name="root">Scene root</param>
        public PopupsFriendLevelUpRewardForInvitationPromoViewBase(Node root) : base(root.Game, root.ContentManager)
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
    
        private void InitializeComponent(Node root)
        {
    	
            _root = root;
            	
            _closeBtn = root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            	
            _scrollingRightBtn = root.BfSearch<ButtonNode>("ScrollingRightBtn");
            if (_scrollingRightBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingRightBtn");
            	
            _scrollingLeftBtn = root.BfSearch<ButtonNode>("ScrollingLeftBtn");
            if (_scrollingLeftBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingLeftBtn");
            	
            _coinsTxt = root.BfSearch<BitmapTextNode>("coinsTxt");
            if (_coinsTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coinsTxt");
            	
            _userHolder = root.BfSearch<Node>("userHolder");
            if (_userHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _userHolder");
            	
            _userScrolingHolder = root.BfSearch<Node>("userScrolingHolder");
            if (_userScrolingHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _userScrolingHolder");
            	
            _contentType = root.BfSearch<Node>("contentType");
            if (_contentType == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contentType");
            	
            _mupltiplierTxt = _contentType.BfSearch<BitmapTextNode>("mupltiplierTxt");
            if (_mupltiplierTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mupltiplierTxt");
            	
            _collectBtn = root.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
            	 
            _closeBtn.Clicked += OnCloseBtnClicked;      
            _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;      
            _scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;      
            _collectBtn.Clicked += OnCollectBtnClicked;      
            }        
    
    
    	#region Marshal Helpers
    	public void CloseBtn_hover() {
    	    Log.Info("Sending event CloseBtn hover");
    	    ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
    	}
    	public void CloseBtn_hover_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event CloseBtn hover");
    	        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
    	    }
    	    else
    	    {
    	        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
    	    }
    	}
    	public void CloseBtn_hide() {
    	    Log.Info("Sending event CloseBtn hide");
    	    ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	}
    	public void CloseBtn_hide_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event CloseBtn hide");
    	        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	    }
    	    else
    	    {
    	        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    	    }
    	}
    	public void CloseBtn_up() {
    	    Log.Info("Sending event CloseBtn up");
    	    ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	public void CloseBtn_up_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event CloseBtn up");
    	        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	    }
    	    else
    	    {
    	        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
    	    }
    	}
    	public void CloseBtn_click_sound_play() {
    	    Log.Info("Sending event CloseBtn click_sound_play");
    	    ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	}
    	public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event CloseBtn click_sound_play");
    	        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	    }
    	    else
    	    {
    	        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    	    }
    	}
    	public void CloseBtn_click_sound_default() {
    	    Log.Info("Sending event CloseBtn click_sound_default");
    	    ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	}
    	public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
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
    	public void ScrollingRightBtn_hide() {
    	    Log.Info("Sending event ScrollingRightBtn hide");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	}
    	public void ScrollingRightBtn_hide_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingRightBtn hide");
    	        ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	    }
    	    else
    	    {
    	        _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    	    }
    	}
    	public void ScrollingRightBtn_dis() {
    	    Log.Info("Sending event ScrollingRightBtn dis");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	}
    	public void ScrollingRightBtn_dis_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingRightBtn dis");
    	        ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	    }
    	    else
    	    {
    	        _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    	    }
    	}
    	public void ScrollingRightBtn_up() {
    	    Log.Info("Sending event ScrollingRightBtn up");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	public void ScrollingRightBtn_up_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingRightBtn up");
    	        ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	    }
    	    else
    	    {
    	        _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
    	    }
    	}
    	public void ScrollingRightBtn_click_sound_play() {
    	    Log.Info("Sending event ScrollingRightBtn click_sound_play");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	}
    	public void ScrollingRightBtn_click_sound_play_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingRightBtn click_sound_play");
    	        ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	    }
    	    else
    	    {
    	        _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    	    }
    	}
    	public void ScrollingRightBtn_click_sound_default() {
    	    Log.Info("Sending event ScrollingRightBtn click_sound_default");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	}
    	public void ScrollingRightBtn_click_sound_default_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingRightBtn click_sound_default");
    	        ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	    }
    	    else
    	    {
    	        _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    	    }
    	}     	
    	public void ScrollingLeftBtn_up() {
    	    Log.Info("Sending event ScrollingLeftBtn up");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	public void ScrollingLeftBtn_up_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingLeftBtn up");
    	        ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	    }
    	    else
    	    {
    	        _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
    	    }
    	}
    	public void ScrollingLeftBtn_dis() {
    	    Log.Info("Sending event ScrollingLeftBtn dis");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	}
    	public void ScrollingLeftBtn_dis_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingLeftBtn dis");
    	        ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	    }
    	    else
    	    {
    	        _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    	    }
    	}
    	public void ScrollingLeftBtn_hide() {
    	    Log.Info("Sending event ScrollingLeftBtn hide");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	}
    	public void ScrollingLeftBtn_hide_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingLeftBtn hide");
    	        ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	    }
    	    else
    	    {
    	        _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    	    }
    	}
    	public void ScrollingLeftBtn_click_sound_play() {
    	    Log.Info("Sending event ScrollingLeftBtn click_sound_play");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	}
    	public void ScrollingLeftBtn_click_sound_play_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingLeftBtn click_sound_play");
    	        ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	    }
    	    else
    	    {
    	        _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    	    }
    	}
    	public void ScrollingLeftBtn_click_sound_default() {
    	    Log.Info("Sending event ScrollingLeftBtn click_sound_default");
    	    ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	}
    	public void ScrollingLeftBtn_click_sound_default_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event ScrollingLeftBtn click_sound_default");
    	        ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	    }
    	    else
    	    {
    	        _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    	    }
    	}     	
    	public void contentType_contentType_noMultiplier() {
    	    Log.Info("Sending event contentType contentType_noMultiplier");
    	    ContextMarshaller.MarshalAsync(Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<string>("contentType_noMultiplier")));
    	}
    	public void contentType_contentType_noMultiplier_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event contentType contentType_noMultiplier");
    	        ContextMarshaller.Marshal(Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<string>("contentType_noMultiplier")));
    	    }
    	    else
    	    {
    	        _contentType.StateMachine.SendEvent(new ParamEvent<string>("contentType_noMultiplier"));
    	    }
    	}
    	public void contentType_contentType_multiplier() {
    	    Log.Info("Sending event contentType contentType_multiplier");
    	    ContextMarshaller.MarshalAsync(Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<string>("contentType_multiplier")));
    	}
    	public void contentType_contentType_multiplier_Sync(bool marshal = true) {
    	    if (marshal)
    	    {
    	        Log.Info("Sending event contentType contentType_multiplier");
    	        ContextMarshaller.Marshal(Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<string>("contentType_multiplier")));
    	    }
    	    else
    	    {
    	        _contentType.StateMachine.SendEvent(new ParamEvent<string>("contentType_multiplier"));
    	    }
    	}     	
    	#endregion
    	    
        	protected virtual void OnCloseBtnClicked()
        	{
        	    Log.Info("CloseBtnClicked");
        	    CloseBtnClicked?.Invoke();
        	}
        
        	protected virtual void OnScrollingRightBtnClicked()
        	{
        	    Log.Info("ScrollingRightBtnClicked");
        	    ScrollingRightBtnClicked?.Invoke();
        	}
        
        	protected virtual void OnScrollingLeftBtnClicked()
        	{
        	    Log.Info("ScrollingLeftBtnClicked");
        	    ScrollingLeftBtnClicked?.Invoke();
        	}
        
        	protected virtual void OnCollectBtnClicked()
        	{
        	    Log.Info("CollectBtnClicked");
        	    CollectBtnClicked?.Invoke();
        	}
        
    
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
    
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_scrollingRightBtn != null) _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
            if (_scrollingLeftBtn != null) _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
            base.Dispose(disposing);
        }
    		    
    }
}
