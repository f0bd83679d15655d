/*
 * Wraps an already loaded scene subtree as a popup view with typed handles to its named parts. The
 * constructor copies the subtree's bounds, attaches it as a child, then finds each part by name
 * under its parent part: Modes under the root; prizeController, rt and buyBtn under Modes; the
 * text and holder nodes under prizeController or buyBtn. The state machine methods post string
 * events to the Modes or prizeController state machine. The buy button's Clicked event is relayed
 * through buyBtnClicked until Dispose unhooks it.
 */
using MetroLog;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankPopupPiggyGenericInboxViewBase : Pulse.Scene.Node
    {
        #region Private

        /// <summary>
        /// Static, so one logger serves every instance of this view; lifecycle steps go out at
        /// Trace level, sent events and clicks at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsPiggyBankPopupPiggyGenericInboxViewBase>();

        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));

            base.OnInitialize();

            
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));

            base.OnDeinitialize();
        }

        #endregion Private





        #region Protected

        /// <summary>
        /// Set once by InitializeComponent and never reassigned in this class; after a successful
        /// constructor none of them is null, since each lookup throws on a miss.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _prizeController;
        protected Pulse.Scene.BitmapTextNode _boosterValueTxt_1;
        protected Pulse.Scene.Node _boosterHolder_1;
        protected Pulse.Scene.BitmapTextNode _coinsTxt;
        protected Pulse.Scene.Node _boosterHolder_0;
        protected Pulse.Scene.RenderTargetOutputNode _rt;
        protected Pulse.Scene.ButtonNode _buyBtn;
        protected Pulse.Scene.BitmapTextNode _ptsTxt;
        protected Pulse.Scene.BitmapTextNode _priceTxt;

        /// <summary>
        /// Returns the node that was passed to the constructor and added as this node's child, not
        /// this wrapper itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Pulse.Scene.Node Modes
        {
            get
            {
                return _modes;
            }
        }

        public Pulse.Scene.Node PrizeController
        {
            get
            {
                return _prizeController;
            }
        }
        public Pulse.Scene.BitmapTextNode BoosterValueTxt_1
        {
            get
            {
                return _boosterValueTxt_1;
            }
        }
        public Pulse.Scene.Node BoosterHolder_1
        {
            get
            {
                return _boosterHolder_1;
            }
        }
        public Pulse.Scene.BitmapTextNode CoinsTxt
        {
            get
            {
                return _coinsTxt;
            }
        }
        public Pulse.Scene.Node BoosterHolder_0
        {
            get
            {
                return _boosterHolder_0;
            }
        }
        public Pulse.Scene.RenderTargetOutputNode Rt
        {
            get
            {
                return _rt;
            }
        }
        public Pulse.Scene.ButtonNode BuyBtn
        {
            get
            {
                return _buyBtn;
            }
        }
        public Pulse.Scene.BitmapTextNode PtsTxt
        {
            get
            {
                return _ptsTxt;
            }
        }
        public Pulse.Scene.BitmapTextNode PriceTxt
        {
            get
            {
                return _priceTxt;
            }
        }



        /// <summary>
        /// The base call reads Game and ContentManager from root before the body runs, so a null
        /// root fails there. BoundingRect is copied so the wrapper reports the subtree's size. The
        /// child is added before the lookups, so if one of them throws, root is already attached.
        /// </summary>
        public PopupsPiggyBankPopupPiggyGenericInboxViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Each search starts from the part found just before it, not from the root, so a node
        /// named coinsTxt elsewhere in the tree is not found unless it sits under prizeController.
        /// The ten lookups run in order and stop at the first miss, leaving the later fields null,
        /// and the Clicked handler is hooked only after all of them succeed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new Common.View.ViewVerificationException("Can not find field _modes");
            _prizeController = _modes.BfSearch<Pulse.Scene.Node>("prizeController");
            if (_prizeController == null) throw new Common.View.ViewVerificationException("Can not find field _prizeController");
            _boosterValueTxt_1 = _prizeController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterValueTxt_1");
            if (_boosterValueTxt_1 == null) throw new Common.View.ViewVerificationException("Can not find field _boosterValueTxt_1");
            _boosterHolder_1 = _prizeController.BfSearch<Pulse.Scene.Node>("boosterHolder_1");
            if (_boosterHolder_1 == null) throw new Common.View.ViewVerificationException("Can not find field _boosterHolder_1");
            _coinsTxt = _prizeController.BfSearch<Pulse.Scene.BitmapTextNode>("coinsTxt");
            if (_coinsTxt == null) throw new Common.View.ViewVerificationException("Can not find field _coinsTxt");
            _boosterHolder_0 = _prizeController.BfSearch<Pulse.Scene.Node>("boosterHolder_0");
            if (_boosterHolder_0 == null) throw new Common.View.ViewVerificationException("Can not find field _boosterHolder_0");
            _rt = _modes.BfSearch<Pulse.Scene.RenderTargetOutputNode>("rt");
            if (_rt == null) throw new Common.View.ViewVerificationException("Can not find field _rt");
            _buyBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new Common.View.ViewVerificationException("Can not find field _buyBtn");
            _ptsTxt = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("ptsTxt");
            if (_ptsTxt == null) throw new Common.View.ViewVerificationException("Can not find field _ptsTxt");
            _priceTxt = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new Common.View.ViewVerificationException("Can not find field _priceTxt");
            _buyBtn.Clicked += OnbuyBtnClicked;
        }
        #endregion  Protected




        #region State machine methods

        /// <summary>
        /// Posts the send through MarshalAsync rather than sending it here; the lambda reads _modes
        /// when it runs, and each call builds a new ParamEvent carrying the string Modes_hide.
        /// </summary>
        public void Modes_Modes_hide()
        {
            Log.Info("Sending event Modes Modes_hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Modes_hide")));
        }

        /// <summary>
        /// With marshal true the send goes through Marshal instead of MarshalAsync; with marshal
        /// false the event is sent directly on the calling thread and the Info line is skipped, so
        /// only the marshalled path is logged.
        /// </summary>
        public void Modes_Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes Modes_hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Modes_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Modes_hide"));
            }
        }

        public void Modes_Modes_show()
        {
            Log.Info("Sending event Modes Modes_show");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Modes_show")));
        }

        public void Modes_Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes Modes_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Modes_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Modes_show"));
            }
        }

        /// <summary>
        /// Same pattern as the Modes methods, but aimed at the prizeController state machine; the
        /// strings prizeController_one, _two and _three are passed unchanged, so renaming an event
        /// in that state machine means changing the literal here and in its _Sync twin.
        /// </summary>
        public void prizeController_prizeController_two()
        {
            Log.Info("Sending event prizeController prizeController_two");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_two")));
        }

        public void prizeController_prizeController_two_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController prizeController_two");

                Pulse.ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_two")));
            }
            else
            {
                _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_two"));
            }
        }

        public void prizeController_prizeController_three()
        {
            Log.Info("Sending event prizeController prizeController_three");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_three")));
        }

        public void prizeController_prizeController_three_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController prizeController_three");

                Pulse.ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_three")));
            }
            else
            {
                _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_three"));
            }
        }

        public void prizeController_prizeController_one()
        {
            Log.Info("Sending event prizeController prizeController_one");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_one")));
        }

        public void prizeController_prizeController_one_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController prizeController_one");

                Pulse.ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_one")));
            }
            else
            {
                _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prizeController_one"));
            }
        }


        #endregion State machine methods

        #region Events

        #region buyBtnClicked
        /// <summary>
        /// Raised once per Clicked of buyBtn, after the Info line, and carries no arguments.
        /// </summary>
        public event System.Action buyBtnClicked;

        /// <summary>
        /// Virtual so a subclass can add behaviour; when no handler is subscribed, the null check
        /// leaves a click with only the log line.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");

            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }
        #endregion buyBtnClicked
        #endregion Events

        /// <summary>
        /// Unhooks the relay before the base disposes the tree, so a later Clicked no longer
        /// reaches this view; the null guard skips this when _buyBtn was never found.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;

            base.Dispose(disposing);
        }
    }
}
