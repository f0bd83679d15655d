/*
 * Wraps a loaded scene node as a tutorial-step view: the constructor adopts the root, finds the
 * node named "skipBtn" under it and forwards that button's clicks to skipBtnClicked. Each paired
 * method sends one fixed string event to a state machine: "close", "anim" or "regular" to the
 * root's, "hide" or "up" to the button's. The plain form passes the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync form uses ContextMarshaller.Marshal, or
 * sends directly when marshal is false. Dispose detaches the click handler before base disposal.
 */
using System;
using Solrivex.Features;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    public class LevelUpMapTutorialStepViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapTutorialStepViewBase");
        
        protected Node _root;
        protected ButtonNode _skipBtn;

        public Node SceneRoot { get { return _root; } }
        public ButtonNode SkipBtn { get { return _skipBtn; } }
        
        /// <summary>
        /// Game and ContentManager come from the given root, so the wrapper shares them; the root
        /// is sized and attached before the lookup, and a missing "skipBtn" makes construction
        /// throw ViewVerificationException.
        /// </summary>
        public LevelUpMapTutorialStepViewBase( Node root ) : base( root.Game, root.ContentManager )
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            AddChild( root );
            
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
        /// _root is stored first because the search starts from it; Clicked is hooked only after
        /// the lookup succeeds, so a failed lookup leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _skipBtn = _root.BfSearch<ButtonNode>( "skipBtn" );
            if (_skipBtn == null) throw new ViewVerificationException("Can not find field _skipBtn");
            _skipBtn.Clicked += new Action(OnskipBtnClicked);
        }

        /// <summary>
        /// The log line is written before the send is handed to ContextMarshaller.MarshalAsync; the
        /// send itself runs inside the delegate.
        /// </summary>
        public void Root_close()
        {
            Log.Info("Sending event Root close");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _root.StateMachine.SendEvent(new ParamEvent<string>("close")); });
        }

        /// <summary>
        /// With marshal true this matches Root_close but uses ContextMarshaller.Marshal; with
        /// marshal false the event is sent on the calling thread and no log line is written.
        /// </summary>
        public void Root_close_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event Root close");
                ContextMarshaller.Marshal(this.Game, delegate { _root.StateMachine.SendEvent(new ParamEvent<string>("close")); });
             }
             else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("close"));
             }
        }

        public void Root_anim()
        {
            Log.Info("Sending event Root anim");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _root.StateMachine.SendEvent(new ParamEvent<string>("anim")); });
        }

        public void Root_anim_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event Root anim");
                ContextMarshaller.Marshal(this.Game, delegate { _root.StateMachine.SendEvent(new ParamEvent<string>("anim")); });
             }
             else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("anim"));
             }
        }

        public void Root_regular()
        {
            Log.Info("Sending event Root regular");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _root.StateMachine.SendEvent(new ParamEvent<string>("regular")); });
        }

        public void Root_regular_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event Root regular");
                ContextMarshaller.Marshal(this.Game, delegate { _root.StateMachine.SendEvent(new ParamEvent<string>("regular")); });
             }
             else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("regular"));
             }
        }

        /// <summary>
        /// Same pattern as the root events, but the "hide" event goes to the state machine of
        /// _skipBtn, not to the root's.
        /// </summary>
        public void skipBtn_hide()
        {
            Log.Info("Sending event skipBtn hide");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _skipBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        public void skipBtn_hide_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event skipBtn hide");
                ContextMarshaller.Marshal(this.Game, delegate { _skipBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
             }
             else {
                _skipBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
             }
        }

        public void skipBtn_up()
        {
            Log.Info("Sending event skipBtn up");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _skipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void skipBtn_up_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event skipBtn up");
                ContextMarshaller.Marshal(this.Game, delegate { _skipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
             }
             else {
                _skipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
             }
        }


        public event Action skipBtnClicked;
        /// <summary>
        /// The null check skips raising the event when nothing has subscribed; an override that
        /// does not call base stops skipBtnClicked from being raised.
        /// </summary>
        protected virtual void OnskipBtnClicked()
        {
            Log.Info("skipBtnClicked");
            if (skipBtnClicked != null)
            {
                skipBtnClicked();
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // A new Action over the same target and method compares equal to the one added in
            // InitializeComponent, so this removes that subscription.
            if(_skipBtn != null) _skipBtn.Clicked -= new Action(OnskipBtnClicked);
            base.Dispose(disposing);
        }
    }
}
