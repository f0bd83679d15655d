/*
 * Wraps a loaded scene subtree as a grand-prize popup view with a prize text, a share check box
 * and an OK button, all resolved under the Modes node when the view is built. Clicks on the check
 * box and the button are forwarded to the ShareChbClicked and okBtnClicked events, and Dispose
 * removes both subscriptions. The public senders push fixed event strings into the state machines
 * of Modes, the check box and the button. Each has an asynchronous form through
 * ContextMarshaller.MarshalAsync, and a _Sync form that uses ContextMarshaller.Marshal or, with
 * marshal false, a direct call.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasurePopupsGrandPrizeViewBase : Node
    {
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePopupsGrandPrizeViewBase");

        protected Node _root;
        protected Node _modes;
        protected BitmapTextNode _grandPrizeTxt;
        /// <summary>
        /// This class forwards only the check box's Clicked event and reads no other state from it.
        /// </summary>
        protected CheckBoxNode _shareChb;
        protected ButtonNode _okBtn;

        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public BitmapTextNode GrandPrizeTxt => _grandPrizeTxt;
        public CheckBoxNode ShareChb => _shareChb;
        public ButtonNode OkBtn => _okBtn;

        /// <summary>
        /// Carries no arguments, so a handler learns only that the box was clicked and must go
        /// through ShareChb for anything else.
        /// </summary>
        public event Action ShareChbClicked;
        public event Action okBtnClicked;

        /// <summary>
        /// Root must be non-null. A missing Modes, grandPrizeTxt, ShareChb or okBtn makes the
        /// constructor throw ViewVerificationException after root is already a child of this node.
        /// </summary>
        public RedBeardTreasurePopupsGrandPrizeViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Modes is resolved first and the other three nodes are looked up under it, so all of them
        /// must sit inside the Modes subtree. The check box is found by "ShareChb" with a capital
        /// S, while the button is "okBtn". Handlers are attached only after all four lookups
        /// succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _grandPrizeTxt = _modes.BfSearch<BitmapTextNode>("grandPrizeTxt");
            if (_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _shareChb.Clicked += OnShareChbClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }
        
        /// <summary>
        /// Logs on the calling thread, then queues SendEvent("hide") on the Modes state machine
        /// through ContextMarshaller.MarshalAsync. Every parameterless sender in this class follows
        /// this pattern.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
                
        /// <summary>
        /// With marshal true it logs and uses ContextMarshaller.Marshal; with marshal false it
        /// skips both and calls SendEvent on the current thread. All _Sync methods here share this
        /// shape.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
                
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// "up" goes to the check box's own state machine, separate from the "up" sent to okBtn
        /// below, because each node receives only the events passed to its own StateMachine.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
                
        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Sends "hide" to the check box alone, unlike Modes_hide, which targets the Modes node.
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
                
        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// "upRecovery" and "up" are distinct event strings on okBtn's state machine. This class
        /// sends whichever one is called and imposes no order between them.
        /// </summary>
        public void okBtn_upRecovery()
        {
            Log.Info("Sending event okBtn upRecovery");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("upRecovery")));
        }
                
        public void okBtn_upRecovery_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn upRecovery");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("upRecovery")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("upRecovery"));
            }
        }
        
        public void okBtn_up()
        {
            Log.Info("Sending event okBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
                
        public void okBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn up");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
                
        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
                
        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        
        #region Component events

        /// <summary>
        /// Attached to _shareChb.Clicked. It raises ShareChbClicked only when a handler is
        /// subscribed, so an override that skips the base call silences the event.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");

            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }
        
        /// <summary>
        /// Same pattern for _okBtn.Clicked and okBtnClicked. Both hooks are independent, so one
        /// click raises only its own event.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");

            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }
        
        #endregion
        
        /// <summary>
        /// Both unsubscriptions run before base disposal, and each is null-guarded so Dispose works
        /// even if a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
