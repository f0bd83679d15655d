/*
 * Wraps a prize popup scene in a Node. The constructor adds the given root as a child, copies its
 * bounds and resolves the ok button, a grand-prize controller, an explosion-effect controller and
 * two booster holders, each with its own amount text. A missing part throws
 * ViewVerificationException. String events sent to the grand-prize and explosion state machines
 * select what the popup shows. A click on okBtn is relayed to the public okBtnClicked event, and
 * Dispose removes that relay.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;


namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarPopupsPopupSurprizeViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _okBtn;
        protected Node _grandPrizeController;
        protected Node _explosionFXController;
        /// <summary>
        /// _boosterHolder_0 and _boosterHolder_1 each hold a child named 'amount'. Each amount
        /// field is found by searching inside its own holder, which keeps the two same-named nodes
        /// apart.
        /// </summary>
        protected Node _boosterHolder_0;
        protected BitmapTextNode _boosterHolder_0amount;
        protected Node _boosterHolder_1;
        protected BitmapTextNode _boosterHolder_1amount;
        /// <summary>
        /// _grandPrizeTxt is searched under _grandPrizeController, the same parent as the explosion
        /// controller and both holders.
        /// </summary>
        protected BitmapTextNode _grandPrizeTxt;

        #region Public members

        public Node SceneRoot { get { return _root; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public Node GrandPrizeController { get { return _grandPrizeController; } }
        public Node ExplosionFXController { get { return _explosionFXController; } }
        public Node BoosterHolder_0 { get { return _boosterHolder_0; } }
        public BitmapTextNode BoosterHolder_0amount { get { return _boosterHolder_0amount; } }
        public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
        public BitmapTextNode BoosterHolder_1amount { get { return _boosterHolder_1amount; } }
        public BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }

        #endregion


        #region Events

        /// <summary>
        /// Event emitted when a mouse or finger is released from okBtn.
        /// </summary>
        public event Action okBtnClicked;

        #endregion


        /// <summary>
        /// Builds the view the same way as the other popups in this folder. Game and ContentManager
        /// come from root, so a null root fails in the base call.
        /// </summary>
        public WarPopupsPopupSurprizeViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups run after AddChild, so a missing part throws with root already attached.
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
        /// The lookup order follows the tree. okBtn and grandPrizeController are found under the
        /// root. explosionFXController, both holders and grandPrizeTxt are found under
        /// grandPrizeController. Each 'amount' is found under its holder, so both holders must be
        /// resolved before their amount fields. The okBtn handler is attached only after every
        /// lookup succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _okBtn = _root.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn"); 

            _grandPrizeController = _root.BfSearch<Node>("grandPrizeController");
            if (_grandPrizeController == null) throw new ViewVerificationException("Can not find field _grandPrizeController"); 

            _explosionFXController = _grandPrizeController.BfSearch<Node>("explosionFXController");
            if (_explosionFXController == null) throw new ViewVerificationException("Can not find field _explosionFXController"); 

            _boosterHolder_0 = _grandPrizeController.BfSearch<Node>("boosterHolder_0");
            if (_boosterHolder_0 == null) throw new ViewVerificationException("Can not find field _boosterHolder_0"); 

            _boosterHolder_0amount = _boosterHolder_0.BfSearch<BitmapTextNode>("amount");
            if (_boosterHolder_0amount == null) throw new ViewVerificationException("Can not find field _boosterHolder_0amount"); 

            _boosterHolder_1 = _grandPrizeController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1"); 

            _boosterHolder_1amount = _boosterHolder_1.BfSearch<BitmapTextNode>("amount");
            if (_boosterHolder_1amount == null) throw new ViewVerificationException("Can not find field _boosterHolder_1amount"); 

            _grandPrizeTxt = _grandPrizeController.BfSearch<BitmapTextNode>("grandPrizeTxt");
            if (_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt"); 

            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Hands 'grandPrizeController_booster_1' to Game.MarshalAsync for the grand-prize state
        /// machine. The lambda reads _grandPrizeController when it runs.
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_1()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
            Game.MarshalAsync(() => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
        }

        /// <summary>
        /// With marshal false, SendEvent runs directly on the calling thread without logging. With
        /// marshal true, it goes through Game.Marshal. Every _Sync method in this class follows
        /// this shape with its own event string.
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
                Game.Marshal(() => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
            } else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1"));
            }
        }

        /// <summary>
        /// Sends 'grandPrizeController_booster_2' to the same state machine. The view itself does
        /// not fill the two booster amount texts; callers set them through the properties.
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_2()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
            Game.MarshalAsync(() => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2")));
        }

        public void grandPrizeController_grandPrizeController_booster_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
                Game.Marshal(() => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2")));
            } else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2"));
            }
        }

        public void grandPrizeController_grandPrizeController_default()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_default");
            Game.MarshalAsync(() => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
        }

        public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_default");
                Game.Marshal(() => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
            } else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
            }
        }

        /// <summary>
        /// The explosion effect has a state machine of its own, even though its node sits under
        /// grandPrizeController. An event sent to one controller here is not also sent to the
        /// other.
        /// </summary>
        public void explosionFXController_explosionFXController_default()
        {
            Log.Info("Sending event explosionFXController explosionFXController_default");
            Game.MarshalAsync(() => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default")));
        }

        public void explosionFXController_explosionFXController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_default");
                Game.Marshal(() => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default")));
            } else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default"));
            }
        }

        public void explosionFXController_explosionFXController_anim()
        {
            Log.Info("Sending event explosionFXController explosionFXController_anim");
            Game.MarshalAsync(() => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim")));
        }

        public void explosionFXController_explosionFXController_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_anim");
                Game.Marshal(() => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim")));
            } else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim"));
            }
        }

        /// <summary>
        /// 'explosionFXController_empty' is a separate event from the '_default' and '_anim'
        /// events. This class only passes the string along and defines no relation among them.
        /// </summary>
        public void explosionFXController_explosionFXController_empty()
        {
            Log.Info("Sending event explosionFXController explosionFXController_empty");
            Game.MarshalAsync(() => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty")));
        }

        public void explosionFXController_explosionFXController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_empty");
                Game.Marshal(() => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty")));
            } else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty"));
            }
        }

        /// <summary>
        /// Relays okBtn.Clicked to okBtnClicked, and the null check skips the call when nothing has
        /// subscribed. An override that does not call this base method stops the public event from
        /// firing.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// Removes the relay before base disposal. The null check covers the case where
        /// construction stopped before okBtn was found.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }

        /// <summary>
        /// A single static logger, named after the class, is shared by all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsPopupSurprizeViewBase"); 

    }
}
