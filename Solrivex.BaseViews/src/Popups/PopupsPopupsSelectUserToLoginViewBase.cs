/*
 * Wraps an already loaded scene subtree for a popup with two selectable user entries, a text line,
 * a close button and an OK button. The constructor adopts the given root node as its child and
 * copies its bounds, then InitializeComponent finds each named node and throws
 * ViewVerificationException at the first one missing, so a scene that does not match fails during
 * construction. Clicks on the two checkboxes and two buttons pass through protected virtual
 * handlers to public Action events, and Dispose detaches those handlers. The state-action methods
 * send named string events to the buttons' state machines through ContextMarshaller or directly.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups{

    /// <summary>
    /// Base view meant to be subclassed: fields and click handlers are protected so a derived view
    /// can reach the found nodes and add behaviour on top of the forwarded events.
    /// </summary>
    public class PopupsPopupsSelectUserToLoginViewBase : Node{

        #region Constructors

        /// <summary>
        /// The base Node is built with the root's Game and ContentManager. Bounds are copied and
        /// the root is attached before InitializeComponent runs, so the lookups work on a subtree
        /// that already hangs under this view.
        /// </summary>
        public PopupsPopupsSelectUserToLoginViewBase(Node root) : base(root.Game, root.ContentManager){
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            InitializeComponent(root);
        
        }

        #endregion

        #region Node implementation

        /// <summary>
        /// Only adds a trace entry; initialization itself is left to the base Node.
        /// </summary>
        protected override void OnInitialize(){
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize(){
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Per-user children are searched inside their own checkbox, not from _root, because both
        /// entries use the same child names (NameText, LevelText, BalansText, XpText, avatar); a
        /// search from the root could return User0's text for User1. Handlers are attached only
        /// after every lookup has passed, so a throw leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root){
            _root = root;
            
            _line1 = _root.BfSearch<BitmapTextNode>("Line1");
            if(_line1 == null) throw new ViewVerificationException("Can not find field _line1");
            
            _user1 = _root.BfSearch<CheckBoxNode>("User1");
            if(_user1 == null) throw new ViewVerificationException("Can not find field _user1");
            
            _user1NameText = _user1.BfSearch<TtfTextNode>("NameText");
            if(_user1NameText == null) throw new ViewVerificationException("Can not find field _user1NameText");
            
            _user1LevelText = _user1.BfSearch<BitmapTextNode>("LevelText");
            if(_user1LevelText == null) throw new ViewVerificationException("Can not find field _user1LevelText");
            
            _user1BalansText = _user1.BfSearch<BitmapTextNode>("BalansText");
            if(_user1BalansText == null) throw new ViewVerificationException("Can not find field _user1BalansText");
            
            _user1XpText = _user1.BfSearch<BitmapTextNode>("XpText");
            if(_user1XpText == null) throw new ViewVerificationException("Can not find field _user1XpText");
            
            _user1avatar = _user1.BfSearch<Node>("avatar");
            if(_user1avatar == null) throw new ViewVerificationException("Can not find field _user1avatar");
            
            _user0 = _root.BfSearch<CheckBoxNode>("User0");
            if(_user0 == null) throw new ViewVerificationException("Can not find field _user0");
            
            _user0NameText = _user0.BfSearch<TtfTextNode>("NameText");
            if(_user0NameText == null) throw new ViewVerificationException("Can not find field _user0NameText");
            
            _user0LevelText = _user0.BfSearch<BitmapTextNode>("LevelText");
            if(_user0LevelText == null) throw new ViewVerificationException("Can not find field _user0LevelText");
            
            _user0BalansText = _user0.BfSearch<BitmapTextNode>("BalansText");
            if(_user0BalansText == null) throw new ViewVerificationException("Can not find field _user0BalansText");
            
            _user0XpText = _user0.BfSearch<BitmapTextNode>("XpText");
            if(_user0XpText == null) throw new ViewVerificationException("Can not find field _user0XpText");
            
            _user0avatar = _user0.BfSearch<Node>("avatar");
            if(_user0avatar == null) throw new ViewVerificationException("Can not find field _user0avatar");
            
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if(_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            
            _user1.Clicked += OnUser1Clicked;
            _user0.Clicked += OnUser0Clicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;

        }

        #endregion

        #region State actions

        /// <summary>
        /// Each action has two forms: this one hands the event to ContextMarshaller.MarshalAsync
        /// and returns, while the _Sync form below uses ContextMarshaller.Marshal.
        /// </summary>
        public void CloseBtn_hide(){
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal set to false the event is sent straight to the state machine on the calling
        /// thread and nothing is logged; use that form only where the caller is already in the
        /// right context.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up(){
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The event name string must match a state-machine event defined on the button in the
        /// scene; the string is not checked here.
        /// </summary>
        public void CloseBtn_click_sound_play(){
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default(){
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// OK button actions cover only the click-sound events; hide and up are offered for the
        /// close button alone.
        /// </summary>
        public void OkBtn_click_sound_play(){
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default(){
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        #endregion

        #region Button events

        /// <summary>
        /// An override that does not call the base method stops User1Clicked from being raised. If
        /// no one is subscribed, only the log entry is written.
        /// </summary>
        protected virtual void OnUser1Clicked(){
            Log.Info("User1Clicked");
            if (User1Clicked != null) User1Clicked(); 
        }

        protected virtual void OnUser0Clicked(){
            Log.Info("User0Clicked");
            if (User0Clicked != null) User0Clicked(); 
        }

        /// <summary>
        /// Raised from the close button's Clicked; closing the popup itself is left to whoever
        /// subscribes.
        /// </summary>
        protected virtual void OnCloseBtnClicked(){
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) CloseBtnClicked(); 
        }

        protected virtual void OnOkBtnClicked(){
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null) OkBtnClicked(); 
        }

        #endregion
        
        #region Dispose

        /// <summary>
        /// The null checks cover fields that stay unset when InitializeComponent stopped at a
        /// missing node. Handlers are removed before base.Dispose so no click reaches this view
        /// while its children are torn down.
        /// </summary>
        protected override void Dispose(bool disposing){
            Log.Trace("Dispose");
            if (_user1 != null) _user1.Clicked -= OnUser1Clicked;
            if (_user0 != null) _user0.Clicked -= OnUser0Clicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            
            base.Dispose(disposing);
        }

        #endregion
        
        #region InternalDefinitions

        /// <summary>
        /// A single static logger is shared by every instance and named after the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsSelectUserToLoginViewBase");

        #endregion

        #region available children nodes getters

        /// <summary>
        /// Read-only access to the nodes found in InitializeComponent; once construction succeeds
        /// none of them is null.
        /// </summary>
        public Node               SceneRoot  {get {return _root;}}
        public                     BitmapTextNode Line1             {get{ return _line1            ;}}
        public                     CheckBoxNode User1           {get{ return _user1          ;}}
        public                     TtfTextNode    User1NameText     {get{ return _user1NameText    ;}}
        public                     BitmapTextNode User1LevelText    {get{ return _user1LevelText   ;}}
        public                     BitmapTextNode User1BalansText   {get{ return _user1BalansText  ;}}
        public                     BitmapTextNode User1XpText       {get{ return _user1XpText      ;}}
        public                     Node           User1avatar       {get{ return _user1avatar      ;}}
        public                     CheckBoxNode User0           {get{ return _user0          ;}}
        public                     TtfTextNode    User0NameText     {get{ return _user0NameText    ;}}
        public                     BitmapTextNode User0LevelText    {get{ return _user0LevelText   ;}}
        public                     BitmapTextNode User0BalansText   {get{ return _user0BalansText  ;}}
        public                     BitmapTextNode User0XpText       {get{ return _user0XpText      ;}}
        public                     Node           User0avatar       {get{ return _user0avatar      ;}}
        public                     ButtonNode     CloseBtn          {get{ return _closeBtn         ;}}
        public                     ButtonNode     OkBtn             {get{ return _okBtn            ;}}
        public                     BitmapTextNode BtnName           {get{ return _btnName          ;}}


        #endregion

        #region fields
        /// <summary>
        /// The scene root passed to the constructor, kept so subclasses can run further searches of
        /// their own.
        /// </summary>
        protected Node _root;

        protected                     BitmapTextNode _line1            ;           
        protected                     CheckBoxNode _user1          ;           
        protected                     TtfTextNode    _user1NameText    ;              
        protected                     BitmapTextNode _user1LevelText   ;              
        protected                     BitmapTextNode _user1BalansText  ;              
        protected                     BitmapTextNode _user1XpText      ;           
        protected                     Node           _user1avatar      ;           
        protected                     CheckBoxNode _user0          ;           
        protected                     TtfTextNode    _user0NameText    ;              
        protected                     BitmapTextNode _user0LevelText   ;              
        protected                     BitmapTextNode _user0BalansText  ;              
        protected                     BitmapTextNode _user0XpText      ;           
        protected                     Node           _user0avatar      ;           
        protected                     ButtonNode     _closeBtn         ;           
        protected                     ButtonNode     _okBtn            ;           
        protected                     BitmapTextNode _btnName          ;           


        #endregion

        #region events

        
        /// <summary>
        /// Plain Action events with no arguments; a subscriber tells which entry was chosen by
        /// which event fired, not by a parameter.
        /// </summary>
        public event Action User1Clicked;
        public event Action User0Clicked;
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;


        #endregion
    }
}
