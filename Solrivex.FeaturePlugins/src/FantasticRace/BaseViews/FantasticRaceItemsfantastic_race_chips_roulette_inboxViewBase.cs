/*
 * Wraps a loaded scene node as a chip roulette inbox view with three buttons, two texts, a holder
 * node and a boosterStates node that receives wheel and booster events. The constructor attaches
 * the root, resolves every named node, then subscribes to each button's Clicked event. Those
 * clicks are re-raised through the public CloseBtnClicked, OkBtnClicked and InfoBtnClicked events.
 * State machine events for CloseBtn and boosterStates come as pairs: a plain method via
 * ContextMarshaller.MarshalAsync and a _Sync method via ContextMarshaller.Marshal or a direct
 * send. Dispose removes the three Clicked handlers before base disposal.
 */
using System;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRaceItemsfantastic_race_chips_roulette_inboxViewBase : Node
    {
        /// <summary>
        /// The logger category is the class name, so all instances log under it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_roulette_inboxViewBase");
        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        protected Node _boosterStates;
        public Node BoosterStates
        {
            get { return _boosterStates; }
        }

        protected Node _boosterHolder;
        public Node BoosterHolder
        {
            get { return _boosterHolder; }
        }

        protected BitmapTextNode _boosterText;
        public BitmapTextNode BoosterText
        {
            get { return _boosterText; }
        }

        protected BitmapTextNode _wheelText;
        public BitmapTextNode WheelText
        {
            get { return _wheelText; }
        }

        protected ButtonNode _okBtn;
        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        protected ButtonNode _infoBtn;
        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        /// <summary>
        /// These are raised from the virtual OnXClicked handlers; with no subscriber, a click is
        /// only logged.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        /// <summary>
        /// Game and ContentManager come from root, and bounds are copied before root is added.
        /// InitializeComponent then runs last, so a missing node throws ViewVerificationException
        /// out of the constructor.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_roulette_inboxViewBase(Node root)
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
        /// CloseBtn and InfoBtn are searched from the root, but boosterHolder, boosterText,
        /// wheelText and OkBtn only inside boosterStates, so boosterStates must be found first and
        /// those four must sit under it. Handlers are attached only after all seven lookups
        /// succeed, so a failed lookup leaves no subscriptions.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _boosterStates = _root.BfSearch<Node>("boosterStates");
            if (_boosterStates == null) throw new ViewVerificationException("Can not find field _boosterStates");

            _boosterHolder = _boosterStates.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

            _boosterText = _boosterStates.BfSearch<BitmapTextNode>("boosterText");
            if (_boosterText == null) throw new ViewVerificationException("Can not find field _boosterText");

            _wheelText = _boosterStates.BfSearch<BitmapTextNode>("wheelText");
            if (_wheelText == null) throw new ViewVerificationException("Can not find field _wheelText");

            _okBtn = _boosterStates.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// The delegate reads _closeBtn when the marshaller runs it; the Info line is written
        /// before the hand-off.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true (the default), this logs and calls ContextMarshaller.Marshal; with
        /// false, it sends on the calling thread without logging.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                return;
            }

            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        /// <summary>
        /// Same route as CloseBtn_hide, with the string up.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                return;
            }

            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// click_sound_play and click_sound_default are plain strings to the button's state
        /// machine; their effect lives in that state machine.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }

            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }

            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// wheel and booster target boosterStates, the node that the text, holder and OkBtn lookups
        /// are scoped to.
        /// </summary>
        public void boosterStates_wheel()
        {
            Log.Info("Sending event boosterStates wheel");
            ContextMarshaller.MarshalAsync(Game, () => _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("wheel")));
        }

        public void boosterStates_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterStates wheel");
                ContextMarshaller.Marshal(Game, () => _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("wheel")));
                return;
            }

            _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("wheel"));
        }

        public void boosterStates_booster()
        {
            Log.Info("Sending event boosterStates booster");
            ContextMarshaller.MarshalAsync(Game, () => _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("booster")));
        }

        /// <summary>
        /// Same marshal switch as the other _Sync methods: true logs and marshals, false sends
        /// directly with no log.
        /// </summary>
        public void boosterStates_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterStates booster");
                ContextMarshaller.Marshal(Game, () => _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("booster")));
                return;
            }

            _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("booster"));
        }

        /// <summary>
        /// Virtual so a subclass can change the reaction; an override that does not call base keeps
        /// CloseBtnClicked from firing.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Same shape as OnCloseBtnClicked: log, then invoke OkBtnClicked only when it has
        /// subscribers.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Logs, then raises InfoBtnClicked if anything subscribed.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Handlers are detached before base.Dispose runs. The null checks let this run even if a
        /// button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
