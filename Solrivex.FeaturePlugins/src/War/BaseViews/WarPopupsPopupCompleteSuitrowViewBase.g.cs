#pragma warning disable 649
#pragma warning disable 169
namespace Solrivex.FeaturePlugins.War.BaseViews
{
    using System;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Content;
    using Pulse.Events;
    using Pulse.Input;
    using Pulse.Scene;

    public class WarPopupsPopupCompleteSuitrowViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _suitStates;
        protected Pulse.Scene.Node _grandPrizeController;
        protected Pulse.Scene.Node _explosionFXController;
        protected Pulse.Scene.Node _boosterHolder_0;
        protected Pulse.Scene.BitmapTextNode _boosterHolder_0amount;
        protected Pulse.Scene.Node _boosterHolder_1;
        protected Pulse.Scene.BitmapTextNode _boosterHolder_1amount;
        protected Pulse.Scene.BitmapTextNode _grandPrizeTxt;
        protected Pulse.Scene.ButtonNode _okBtn;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.Node SuitStates
        {
            get { return _suitStates; }
        }

        public Pulse.Scene.Node GrandPrizeController
        {
            get { return _grandPrizeController; }
        }

        public Pulse.Scene.Node ExplosionFXController
        {
            get { return _explosionFXController; }
        }

        public Pulse.Scene.Node BoosterHolder_0
        {
            get { return _boosterHolder_0; }
        }

        public Pulse.Scene.BitmapTextNode BoosterHolder_0amount
        {
            get { return _boosterHolder_0amount; }
        }

        public Pulse.Scene.Node BoosterHolder_1
        {
            get { return _boosterHolder_1; }
        }

        public Pulse.Scene.BitmapTextNode BoosterHolder_1amount
        {
            get { return _boosterHolder_1amount; }
        }

        public Pulse.Scene.BitmapTextNode GrandPrizeTxt
        {
            get { return _grandPrizeTxt; }
        }

        public Pulse.Scene.ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        public event Action okBtnClicked;

        public WarPopupsPopupCompleteSuitrowViewBase(Pulse.Scene.Node root) : base(((GameComponent)(root)).Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            base.BoundingRect = root.BoundingRect;
            base.AddChild(root);
            InitializeComponent(root);
            return;
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            return;
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
            return;
        }

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _suitStates = _root.BfSearch<Pulse.Scene.Node>("suitStates");
            if (_suitStates == null)
            {
                throw new ViewVerificationException("Can not find field _suitStates");
            }
            _grandPrizeController = _root.BfSearch<Pulse.Scene.Node>("grandPrizeController");
            if (_grandPrizeController == null)
            {
                throw new ViewVerificationException("Can not find field _grandPrizeController");
            }
            _explosionFXController = _grandPrizeController.BfSearch<Pulse.Scene.Node>("explosionFXController");
            if (_explosionFXController == null)
            {
                throw new ViewVerificationException("Can not find field _explosionFXController");
            }
            _boosterHolder_0 = _grandPrizeController.BfSearch<Pulse.Scene.Node>("boosterHolder_0");
            if (_boosterHolder_0 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder_0");
            }
            _boosterHolder_0amount = _boosterHolder_0.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_boosterHolder_0amount == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder_0amount");
            }
            _boosterHolder_1 = _grandPrizeController.BfSearch<Pulse.Scene.Node>("boosterHolder_1");
            if (_boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder_1");
            }
            _boosterHolder_1amount = _boosterHolder_1.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_boosterHolder_1amount == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder_1amount");
            }
            _grandPrizeTxt = _grandPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("grandPrizeTxt");
            if (_grandPrizeTxt == null)
            {
                throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            }
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _okBtn.Clicked += OnokBtnClicked;
            return;
        }

        public void suitStates_Hearts()
        {
            Log.Info("Sending event suitStates Hearts");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Hearts")));
        }

        public void suitStates_Hearts_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event suitStates Hearts");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Hearts")));
            }
            else
            {
                _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Hearts"));
            }
        }

        public void suitStates_Clubs()
        {
            Log.Info("Sending event suitStates Clubs");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Clubs")));
        }

        public void suitStates_Clubs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event suitStates Clubs");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Clubs")));
            }
            else
            {
                _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Clubs"));
            }
        }

        public void suitStates_Diamonds()
        {
            Log.Info("Sending event suitStates Diamonds");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Diamonds")));
        }

        public void suitStates_Diamonds_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event suitStates Diamonds");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Diamonds")));
            }
            else
            {
                _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Diamonds"));
            }
        }

        public void suitStates_Spades()
        {
            Log.Info("Sending event suitStates Spades");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Spades")));
        }

        public void suitStates_Spades_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event suitStates Spades");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Spades")));
            }
            else
            {
                _suitStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("Spades"));
            }
        }

        public void grandPrizeController_grandPrizeController_booster_1()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_booster_1")));
        }

        public void grandPrizeController_grandPrizeController_booster_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_booster_1")));
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_booster_1"));
            }
        }

        public void grandPrizeController_grandPrizeController_booster_2()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_booster_2")));
        }

        public void grandPrizeController_grandPrizeController_booster_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_booster_2")));
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_booster_2"));
            }
        }

        public void grandPrizeController_grandPrizeController_default()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_default")));
        }

        public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_default")));
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("grandPrizeController_default"));
            }
        }

        public void explosionFXController_explosionFXController_default()
        {
            Log.Info("Sending event explosionFXController explosionFXController_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_default")));
        }

        public void explosionFXController_explosionFXController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_default")));
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_default"));
            }
        }

        public void explosionFXController_explosionFXController_anim()
        {
            Log.Info("Sending event explosionFXController explosionFXController_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_anim")));
        }

        public void explosionFXController_explosionFXController_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_anim")));
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_anim"));
            }
        }

        public void explosionFXController_explosionFXController_empty()
        {
            Log.Info("Sending event explosionFXController explosionFXController_empty");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_empty")));
        }

        public void explosionFXController_explosionFXController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_empty");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_empty")));
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("explosionFXController_empty"));
            }
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
            return;
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null)
                _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
            return;
        }
        
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsPopupCompleteSuitrowViewBase");
    }
}
#pragma warning restore 649
#pragma warning restore 169
