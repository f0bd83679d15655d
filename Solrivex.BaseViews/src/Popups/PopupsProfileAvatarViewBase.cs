/*
 * Wraps a profile-avatar scene subtree. The constructor copies the root's bounds, adopts the root
 * as a child, and finds five named descendants, throwing ViewVerificationException if any is
 * missing, so later members can treat those fields as non-null. Clicks on the choose button are
 * passed through OnChooseBtnClicked to the ChooseBtnClicked event, and Dispose removes that
 * handler. The paired methods drive two state machines by sending string events: VipIconStates
 * gets "on"/"off" and AvatarActive gets "active"/"empty".
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsProfileAvatarViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The node passed to the constructor, also exposed as SceneRoot; every other field is a
        /// descendant found under it.
        /// </summary>
        protected Pulse.Scene.Node _root; 
        protected Pulse.Scene.Node _tooltipPlaceholder; 
        protected Pulse.Scene.ButtonNode _chooseBtn; 
        protected Pulse.Scene.Node _vipIconStates; 
        protected Pulse.Scene.Node _avatarActive; 
        protected Pulse.Scene.Node _icon; 
        
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        
        public Pulse.Scene.Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        public Pulse.Scene.ButtonNode ChooseBtn { get { return _chooseBtn; } }
        public Pulse.Scene.Node VipIconStates { get { return _vipIconStates; } }
        public Pulse.Scene.Node AvatarActive { get { return _avatarActive; } }
        public Pulse.Scene.Node Icon { get { return _icon; } }

        public event System.Action ChooseBtnClicked; 
        

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileAvatarViewBase");

        /// <summary>
        /// The base call reads Game and ContentManager from root, so root must be non-null.
        /// BoundingRect is copied so the wrapper reports the same bounds as the subtree it adopts.
        /// </summary>
        public PopupsProfileAvatarViewBase(Pulse.Scene.Node root): base(root.Game, root.ContentManager)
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
        /// Each lookup matches an exact node name, but the error message names the field, so a
        /// missing "ChooseBtn" node is reported as "_chooseBtn". The click handler is attached only
        /// after all five lookups succeed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        
            _tooltipPlaceholder = _root.BfSearch<Pulse.Scene.Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field " + "_tooltipPlaceholder");
            
            _chooseBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ChooseBtn");
            if (_chooseBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field " + "_chooseBtn");
            
            _vipIconStates = _root.BfSearch<Pulse.Scene.Node>("VipIconStates");
            if (_vipIconStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field " + "_vipIconStates");
            
            _avatarActive = _root.BfSearch<Pulse.Scene.Node>("AvatarActive");
            if (_avatarActive == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field " + "_avatarActive");
        
            _icon = _root.BfSearch<Pulse.Scene.Node>("icon");
            if (_icon == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field " + "_icon");
        
        
            _chooseBtn.Clicked += OnChooseBtnClicked;
        
        }
        

        /// <summary>
        /// Logs, then hands the "on" send to ContextMarshaller.MarshalAsync along with Game.
        /// </summary>
        public void VipIconStates_on()
        {
            Log.Info("Sending event VipIconStates on");
            ContextMarshaller.MarshalAsync(Game, ()=>_vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
        }
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false it runs
        /// directly on the calling thread and nothing is logged.
        /// </summary>
        public void VipIconStates_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event VipIconStates on");
                ContextMarshaller.Marshal(Game, ()=>_vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
            }
            else
            {
                _vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }
        
        public void VipIconStates_off()
        {
            Log.Info("Sending event VipIconStates off");
            ContextMarshaller.MarshalAsync(Game, ()=>_vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }
        public void VipIconStates_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event VipIconStates off");
                ContextMarshaller.Marshal(Game, ()=>_vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
            }
            else
            {
                _vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }


        /// <summary>
        /// AvatarActive follows the same async/Sync pattern as VipIconStates, with the events
        /// "active" and "empty".
        /// </summary>
        public void AvatarActive_active()
        {
            Log.Info("Sending event AvatarActive active");
            ContextMarshaller.MarshalAsync(Game, ()=>_avatarActive.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void AvatarActive_active_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event AvatarActive active");
                ContextMarshaller.Marshal(Game, ()=>_avatarActive.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _avatarActive.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        public void AvatarActive_empty()
        {
            Log.Info("Sending event AvatarActive empty");
            ContextMarshaller.MarshalAsync(Game, ()=>_avatarActive.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        public void AvatarActive_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event AvatarActive empty");
                ContextMarshaller.Marshal(Game, ()=>_avatarActive.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _avatarActive.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Because this method is virtual, an override that skips the base call stops
        /// ChooseBtnClicked from being raised. When no one has subscribed, a click is only logged.
        /// </summary>
        protected virtual void OnChooseBtnClicked()
        {
            Log.Info("ChooseBtnClicked");
            if (ChooseBtnClicked != null)
            {
                ChooseBtnClicked();
            }
        }
        
        /// <summary>
        /// The handler is removed before base.Dispose. The null check covers a view whose
        /// _chooseBtn was never assigned because an earlier lookup threw.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_chooseBtn != null)
                _chooseBtn.Clicked -= OnChooseBtnClicked;
            
            base.Dispose(disposing);
        }
    }
}
