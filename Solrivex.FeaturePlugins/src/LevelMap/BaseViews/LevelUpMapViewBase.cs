/*
 * Wraps a loaded scene node as the level-up map view. The constructor finds six named nodes under
 * it, some nested under others, and forwards the close button's clicks to closeBtnClicked. Each
 * paired method sends one fixed string event to the state machine of one found node: _soundStates,
 * _gabyStates or _modes. The plain form passes the send to ContextMarshaller.MarshalAsync with
 * Game. The _Sync form uses ContextMarshaller.Marshal, or sends directly when marshal is false.
 * Dispose removes the click handler before base disposal.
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
    public class LevelUpMapViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapViewBase");
        
        protected Node _root;
        protected Node _soundStates;
        protected Node _gabyStates;
        /// <summary>
        /// Found by searching from _gabyStates rather than from the root, so it must lie under that
        /// node.
        /// </summary>
        protected Node _gabyHolder;
        protected Node _modes;
        /// <summary>
        /// Like _itemsHolder, this is searched for under _modes, not under the root.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected Node _itemsHolder;

        public Node SceneRoot { get { return _root; } }
        public Node SoundStates { get { return _soundStates; } }
        public Node GabyStates { get { return _gabyStates; } }
        public Node GabyHolder { get { return _gabyHolder; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public Node ItemsHolder { get { return _itemsHolder; } }
        
        /// <summary>
        /// Game and ContentManager come from the given root; BoundingRect is copied and the root is
        /// added as a child before any lookup, and any missing node makes construction throw
        /// ViewVerificationException.
        /// </summary>
        public LevelUpMapViewBase( Node root ) : base( root.Game, root.ContentManager )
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
        /// Order matters: _gabyStates must be found before _gabyHolder, and _modes before _closeBtn
        /// and _itemsHolder, because those later searches start from the earlier results. Each
        /// lookup is checked at once, so the first missing name throws and the rest are not
        /// searched. Clicked is hooked last, after every check has passed, so a failed construction
        /// leaves no handler on the button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _soundStates = _root.BfSearch<Node>( "SoundStates" );
            if (_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
            _gabyStates = _root.BfSearch<Node>( "gabyStates" );
            if (_gabyStates == null) throw new ViewVerificationException("Can not find field _gabyStates");
            _gabyHolder = _gabyStates.BfSearch<Node>( "gabyHolder" );
            if (_gabyHolder == null) throw new ViewVerificationException("Can not find field _gabyHolder");
            _modes = _root.BfSearch<Node>( "Modes" );
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>( "closeBtn" );
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _itemsHolder = _modes.BfSearch<Node>( "itemsHolder" );
            if (_itemsHolder == null) throw new ViewVerificationException("Can not find field _itemsHolder");
            _closeBtn.Clicked += new Action(OncloseBtnClicked);
        }

        /// <summary>
        /// Sends "bg_sound_stop" to the state machine of _soundStates through
        /// ContextMarshaller.MarshalAsync, logging before the hand-off; the other plain methods
        /// here follow this pattern with their own node and string.
        /// </summary>
        public void SoundStates_bg_sound_stop()
        {
            Log.Info("Sending event SoundStates bg_sound_stop");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")); });
        }

        /// <summary>
        /// With marshal true this goes through ContextMarshaller.Marshal instead of MarshalAsync;
        /// with marshal false the event is sent on the calling thread and nothing is logged.
        /// </summary>
        public void SoundStates_bg_sound_stop_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event SoundStates bg_sound_stop");
                ContextMarshaller.Marshal(this.Game, delegate { _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")); });
             }
             else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
             }
        }

        public void SoundStates_bg_sound_play()
        {
            Log.Info("Sending event SoundStates bg_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")); });
        }

        public void SoundStates_bg_sound_play_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event SoundStates bg_sound_play");
                ContextMarshaller.Marshal(this.Game, delegate { _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")); });
             }
             else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
             }
        }

        /// <summary>
        /// The four gabyStates methods all target _gabyStates, not _gabyHolder, which is only
        /// exposed through GabyHolder.
        /// </summary>
        public void gabyStates_static()
        {
            Log.Info("Sending event gabyStates static");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("static")); });
        }

        public void gabyStates_static_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event gabyStates static");
                ContextMarshaller.Marshal(this.Game, delegate { _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("static")); });
             }
             else {
                _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("static"));
             }
        }

        public void gabyStates_hide()
        {
            Log.Info("Sending event gabyStates hide");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        public void gabyStates_hide_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event gabyStates hide");
                ContextMarshaller.Marshal(this.Game, delegate { _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
             }
             else {
                _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
             }
        }

        public void gabyStates_show()
        {
            Log.Info("Sending event gabyStates show");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        public void gabyStates_show_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event gabyStates show");
                ContextMarshaller.Marshal(this.Game, delegate { _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("show")); });
             }
             else {
                _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
             }
        }

        public void gabyStates_default()
        {
            Log.Info("Sending event gabyStates default");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void gabyStates_default_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event gabyStates default");
                ContextMarshaller.Marshal(this.Game, delegate { _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("default")); });
             }
             else {
                _gabyStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
             }
        }

        /// <summary>
        /// Targets the state machine of _modes, the node that also contains _closeBtn and
        /// _itemsHolder.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        public void Modes_hide_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(this.Game, delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
             }
             else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
             }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game, delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        public void Modes_show_Sync( bool marshal = true )
        {
             if(marshal) {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(this.Game, delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
             }
             else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
             }
        }


        public event Action closeBtnClicked;
        /// <summary>
        /// Raises closeBtnClicked only when it has subscribers; an override that skips base stops
        /// the event from firing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The new Action equals the delegate added in InitializeComponent, since both have the
            // same target and method, so this removes it.
            if(_closeBtn != null) _closeBtn.Clicked -= new Action(OncloseBtnClicked);
            base.Dispose(disposing);
        }
    }
}
