/*
 * Wraps a toast's scene root as a view over a "Modes" node and a "CloseBtn" button found inside
 * Modes, and re-raises the button's clicks. Construction copies the root's bounds, adopts the
 * root, and then resolves Modes before CloseBtn, because the button is searched under Modes; a
 * missing node throws ViewVerificationException. The click handler is attached during construction
 * and detached in Dispose. Every event follows one pattern: a private raiser sends a fixed
 * ParamEvent<String> to the target's StateMachine, a public method hands it to
 * ContextMarshaller.MarshalAsync, and a _Sync variant goes through ContextMarshaller.Marshal or
 * sends the event directly when marshal is false.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsToastsHRRtoastViewBase : Node
    {
    
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsToastsHRRtoastViewBase));
    
        protected Node _root;
        protected Node _modes;
        /// <summary>
        /// Comes from the Modes subtree, not directly from the root. Its Clicked event stays wired
        /// to OnCloseBtnClicked until Dispose.
        /// </summary>
        protected ButtonNode _closeBtn;
    
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
    
        /// <summary>
        /// A failed lookup throws after AddChild has attached the root. If only CloseBtn is
        /// missing, Modes is already assigned when the exception leaves.
        /// </summary>
        public PopupsToastsHRRtoastViewBase(Node root): base(root.Game, root.ContentManager)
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
        /// The search scope narrows: Modes is searched from the root, but CloseBtn only from Modes,
        /// so moving the button outside Modes in the scene makes this throw. Subscribing comes
        /// last, so no handler is attached when either lookup fails.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
    
    
        /// <summary>
        /// These Modes events use the prefixed names "modes_hide", "modes_show" and "modes_empty",
        /// unlike the bare "show" and "empty" that the tooltip view sends. The string is passed
        /// unchanged to the state machine.
        /// </summary>
        private void RaiseModesHide() => _modes.StateMachine.SendEvent(new ParamEvent<String>("modes_hide"));
        private void RaiseModesHideSync() => _modes.StateMachine.SendEvent(new ParamEvent<String>("modes_hide"));
        public void Modes_modes_hide()    
        {
            Log.Info("Sending event Modes modes_hide");
            ContextMarshaller.MarshalAsync(Game, RaiseModesHide);
        }
    
        /// <summary>
        /// With marshal true this logs and goes through ContextMarshaller.Marshal. With false it
        /// neither logs nor marshals, and the event is sent at once on the calling thread.
        /// </summary>
        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_hide");
                ContextMarshaller.Marshal(Game, RaiseModesHideSync);
            }
            else
            {
                RaiseModesHideSync();
            }
        }
        private void RaiseModesShow() => _modes.StateMachine.SendEvent(new ParamEvent<String>("modes_show"));
        private void RaiseModesShowSync() => _modes.StateMachine.SendEvent(new ParamEvent<String>("modes_show"));
        public void Modes_modes_show()    
        {
            Log.Info("Sending event Modes modes_show");
            ContextMarshaller.MarshalAsync(Game, RaiseModesShow);
        }
    
        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_show");
                ContextMarshaller.Marshal(Game, RaiseModesShowSync);
            }
            else
            {
                RaiseModesShowSync();
            }
        }
        private void RaiseModesEmpty() => _modes.StateMachine.SendEvent(new ParamEvent<String>("modes_empty"));
        private void RaiseModesEmptySync() => _modes.StateMachine.SendEvent(new ParamEvent<String>("modes_empty"));
        public void Modes_modes_empty()    
        {
            Log.Info("Sending event Modes modes_empty");
            ContextMarshaller.MarshalAsync(Game, RaiseModesEmpty);
        }
    
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_empty");
                ContextMarshaller.Marshal(Game, RaiseModesEmptySync);
            }
            else
            {
                RaiseModesEmptySync();
            }
        }
        /// <summary>
        /// CloseBtn events go to the button's own StateMachine rather than to Modes, so the Modes
        /// state machine never receives them.
        /// </summary>
        private void RaiseCloseBtnHover() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover"));
        private void RaiseCloseBtnHoverSync() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover"));
        public void CloseBtn_hover()    
        {
            Log.Info("Sending event CloseBtn hover");
            ContextMarshaller.MarshalAsync(Game, RaiseCloseBtnHover);
        }
    
        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");
                ContextMarshaller.Marshal(Game, RaiseCloseBtnHoverSync);
            }
            else
            {
                RaiseCloseBtnHoverSync();
            }
        }
        private void RaiseCloseBtnUp() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
        private void RaiseCloseBtnUpSync() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
        public void CloseBtn_up()    
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, RaiseCloseBtnUp);
        }
    
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, RaiseCloseBtnUpSync);
            }
            else
            {
                RaiseCloseBtnUpSync();
            }
        }
        private void RaiseCloseBtnHide() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
        private void RaiseCloseBtnHideSync() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
        public void CloseBtn_hide()    
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, RaiseCloseBtnHide);
        }
    
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, RaiseCloseBtnHideSync);
            }
            else
            {
                RaiseCloseBtnHideSync();
            }
        }
        /// <summary>
        /// click_sound_play and click_sound_default are sent like any other event; nothing in this
        /// class plays audio itself.
        /// </summary>
        private void RaiseCloseBtnClickSoundPlay() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
        private void RaiseCloseBtnClickSoundPlaySync() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
        public void CloseBtn_click_sound_play()    
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, RaiseCloseBtnClickSoundPlay);
        }
    
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, RaiseCloseBtnClickSoundPlaySync);
            }
            else
            {
                RaiseCloseBtnClickSoundPlaySync();
            }
        }
        private void RaiseCloseBtnClickSoundDefault() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
        private void RaiseCloseBtnClickSoundDefaultSync() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
        public void CloseBtn_click_sound_default()    
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, RaiseCloseBtnClickSoundDefault);
        }
    
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, RaiseCloseBtnClickSoundDefaultSync);
            }
            else
            {
                RaiseCloseBtnClickSoundDefaultSync();
            }
        }
    
    
        /// <summary>
        /// Raised with no arguments each time the close button's Clicked fires. This class does not
        /// hide the toast itself, so subscribers decide what closing does.
        /// </summary>
        public event Action CloseBtnClicked;   
        /// <summary>
        /// This is virtual and attached to Clicked as a method group, so a subclass override runs
        /// on each click. An override that skips the base call stops CloseBtnClicked from being
        /// raised. With no subscribers, the null-conditional makes the invoke a no-op.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
    
        /// <summary>
        /// Detaches the click handler before base disposal, so the button no longer calls into this
        /// view. The null check covers the case where _closeBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
