/*
 * Wraps a loaded scene subtree as a battle-rewards popup view. The constructor adopts the given
 * root node, resolves named child nodes under it and subscribes to the OK button's Clicked. Public
 * methods send fixed string events to the state machines of the resolved nodes. They either queue
 * the send through ContextMarshaller.MarshalAsync or, in the _Sync variants, go through
 * ContextMarshaller.Marshal or a direct call. Button clicks are forwarded to the okBtnClicked
 * event, and Dispose removes that subscription before base disposal runs. Every node field is set
 * only in InitializeComponent, so the send methods rely on construction having finished.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasurePopupsBattleRewardsViewBase : Node
    {
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePopupsBattleRewardsViewBase");

        /// <summary>
        /// Filled once by InitializeComponent and exposed read-only through the properties below,
        /// though subclasses can still reassign them because they are protected.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _okBtn;
        protected Node _prizeController;
        protected BitmapTextNode _cannonballsTxt;
        protected BitmapTextNode _prizeTxt;

        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode OkBtn => _okBtn;
        public Node PrizeController => _prizeController;
        public BitmapTextNode CannonballsTxt => _cannonballsTxt;
        public BitmapTextNode PrizeTxt => _prizeTxt;

        /// <summary>
        /// Raised from OnokBtnClicked, so handlers run synchronously inside the button's Clicked
        /// invocation.
        /// </summary>
        public event Action okBtnClicked;

        /// <summary>
        /// Root must be non-null because its Game and ContentManager are read first. Its
        /// BoundingRect is copied and it becomes this node's child before its descendants are
        /// resolved. A missing node therefore makes the constructor throw
        /// ViewVerificationException.
        /// </summary>
        public RedBeardTreasurePopupsBattleRewardsViewBase(Node root)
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
        /// Resolves nodes in dependency order: Modes under the root, okBtn and prizeController
        /// under Modes, then the two text nodes under prizeController. Moving a node out of its
        /// parent's subtree breaks the chain. Each null result throws at once, leaving later fields
        /// unset and no Clicked handler attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _prizeController = _modes.BfSearch<Node>("prizeController");
            if (_prizeController == null) throw new ViewVerificationException("Can not find field _prizeController");
            _cannonballsTxt = _prizeController.BfSearch<BitmapTextNode>("cannonballsTxt");
            if (_cannonballsTxt == null) throw new ViewVerificationException("Can not find field _cannonballsTxt");
            _prizeTxt = _prizeController.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");

            _okBtn.Clicked += OnokBtnClicked;
        }
        
        /// <summary>
        /// The log line runs on the calling thread, while SendEvent("hide") on the Modes state
        /// machine is handed to ContextMarshaller.MarshalAsync with Game. Every parameterless
        /// sender below follows this pattern with its own node and event string.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
                
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, SendEvent runs directly on the caller's thread and
        /// nothing is logged. Every _Sync method below has this shape.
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
        
        /// <summary>
        /// The event goes to prizeController's own state machine, not to the text nodes beneath it.
        /// The method name repeats the node name because the event string begins with it.
        /// </summary>
        public void prizeController_prizeController_cannonballs()
        {
            Log.Info("Sending event prizeController prizeController_cannonballs");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_cannonballs")));
        }
                
        public void prizeController_prizeController_cannonballs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController prizeController_cannonballs");
                ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_cannonballs")));
            }
            else
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_cannonballs"));
            }
        }
        
        public void prizeController_prizeController_coins()
        {
            Log.Info("Sending event prizeController prizeController_coins");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_coins")));
        }
                
        public void prizeController_prizeController_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController prizeController_coins");
                ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_coins")));
            }
            else
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_coins"));
            }
        }

        
        #region Component events

        /// <summary>
        /// Virtual hook attached to _okBtn.Clicked. It logs, then raises okBtnClicked only when a
        /// handler is subscribed, so an override that skips the base call stops the event.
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
        /// Detaches OnokBtnClicked before base disposal so the button no longer calls into this
        /// view. The null check keeps Dispose from throwing when _okBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
