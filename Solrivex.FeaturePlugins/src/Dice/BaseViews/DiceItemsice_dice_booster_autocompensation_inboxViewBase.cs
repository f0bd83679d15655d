/*
 * Wraps a prebuilt scene node tree as a view. The constructor adds the given root as a child,
 * copies its bounds and finds five named nodes under it, throwing ViewVerificationException as
 * soon as one is missing. Clicks on the three buttons pass through protected virtual handlers to
 * public Action events, and Dispose detaches those handlers. The CloseBtn_* methods push a string
 * event into the close button's state machine, either through the Game's ContextMarshaller or, for
 * a _Sync form called with false, directly.
 */
using System;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_booster_autocompensation_inboxViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// _root is the node passed to the constructor, and every other field is a node found
        /// beneath it by InitializeComponent. All of them are set by the time the constructor
        /// returns; if any lookup fails, the constructor throws instead.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.BitmapTextNode _duration;
        protected Pulse.Scene.ButtonNode _infoBtn;
        protected Pulse.Scene.BitmapTextNode _promo;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }
        public Pulse.Scene.BitmapTextNode Duration { get { return _duration; } }
        public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
        public Pulse.Scene.BitmapTextNode Promo { get { return _promo; } }

        /// <summary>
        /// Each event is raised by the matching On...Clicked handler after it logs. With no
        /// subscriber, a click is only logged.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// These names mirror the literals passed to BfSearch in InitializeComponent, which does
        /// not read them. Renaming a node in the layout therefore needs both places changed.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string CloseBtnName = "CloseBtn";
        public readonly string OkBtnName = "OkBtn";
        public readonly string DurationName = "duration";
        public readonly string InfoBtnName = "InfoBtn";
        public readonly string PromoName = "promo";
        /// <summary>
        /// Filling ClickSoundFormat with each entry gives the two click-sound state names: "play"
        /// yields "click_sound_play", which equals ClickSoundPlayState, and "default" yields
        /// ClickSoundDefaultState. ClickSound0Count matches the array length of 2.
        /// </summary>
        public static readonly string[] ClickSound0Collection = new [] { "play", "default" };
        public readonly int ClickSound0Count = 2;
        public readonly string ClickSoundFormat = "click_sound_{0}";
        /// <summary>
        /// These match the strings the CloseBtn_* methods send, which those methods write as their
        /// own literals.
        /// </summary>
        public readonly string HideState = "hide";
        public readonly string UpState = "up";
        public readonly string ClickSoundPlayState = "click_sound_play";
        public readonly string ClickSoundDefaultState = "click_sound_default";

        /// <summary>
        /// A null root throws NullReferenceException at root.Game, before the base constructor
        /// runs. The root is attached as a child before the lookups, so it is already attached if a
        /// lookup then throws.
        /// </summary>
        public DiceItemsice_dice_booster_autocompensation_inboxViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// This only traces and defers to the base class, so any override should keep the base
        /// call.
        /// </summary>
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
        /// Each node is searched from _root and checked at once, so the first missing node stops
        /// the rest and the exception names its field. Handlers are attached only after all five
        /// nodes are found, so a failed build leaves no button subscribed.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
                if (_closeBtn == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
                if (_okBtn == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            _duration = _root.BfSearch<Pulse.Scene.BitmapTextNode>("duration");
                if (_duration == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _duration");
            _infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
                if (_infoBtn == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
            _promo = _root.BfSearch<Pulse.Scene.BitmapTextNode>("promo");
                if (_promo == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _promo");
            
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Logs, then passes ContextMarshaller.MarshalAsync a closure that sends "hide" to the
        /// close button's state machine for this node's Game. The closure reads _closeBtn when it
        /// runs, not when it is created.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// With marshal true, this differs from CloseBtn_hide only in calling
        /// ContextMarshaller.Marshal. With false, it skips both the log line and the marshaller and
        /// sends the event on the caller's thread before returning.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same pattern as CloseBtn_hide, with the "up" event.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            });
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Sends "click_sound_play", the name the format builds from the first collection entry.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            });
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            });
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }


        /// <summary>
        /// A subclass can override this to react to the click, but an override that skips the base
        /// call also stops CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        
        /// <summary>
        /// Handlers come off before base disposal, so the buttons' Clicked events stop calling into
        /// this view. The null checks cover a button field that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The logger is created once for the type under a fixed name, so subclasses log under this
        /// base class's name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_autocompensation_inboxViewBase");
    }
}
