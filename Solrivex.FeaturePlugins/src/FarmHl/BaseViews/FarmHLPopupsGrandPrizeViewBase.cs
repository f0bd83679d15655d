/*
 * Wraps a grand-prize popup subtree whose share checkbox, collect button and prize text all live
 * under a Modes node found beneath the root. Construction resolves these nodes in order and throws
 * ViewVerificationException on the first one it cannot find. Only after all of them are found does
 * it subscribe to the checkbox and button Clicked events. Those clicks are logged and forwarded
 * through ShareChbClicked and collectBtnClicked. The remaining methods push string events into the
 * Modes, checkbox or button state machines, either through ContextMarshaller or directly, and
 * Dispose unsubscribes both handlers.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using MetroLog;
using Solrivex.Features;
using Autofac;
using Solrivex.BaseViews;
namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    public class FarmHLPopupsGrandPrizeViewBase : Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// ShareChbClicked carries no arguments, so a subscriber that needs the box's state must
        /// query ShareChb itself.
        /// </summary>
        protected Pulse.Scene.CheckBoxNode _shareChb;
        protected Pulse.Scene.ButtonNode _collectBtn;
        protected Pulse.Scene.BitmapTextNode _grandPrizeTxt;
        public Pulse.Scene.Node SceneRoot
        {
            get => _root;
        }
        public Pulse.Scene.Node Modes
        {
            get => _modes;
        }
        public Pulse.Scene.CheckBoxNode ShareChb
        {
            get => _shareChb;
        }
        public Pulse.Scene.ButtonNode CollectBtn
        {
            get => _collectBtn;
        }
        public Pulse.Scene.BitmapTextNode GrandPrizeTxt
        {
            get => _grandPrizeTxt;
        }
        public event Action ShareChbClicked;
        public event Action collectBtnClicked;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager
            .GetLogger(nameof(FarmHLPopupsGrandPrizeViewBase));
        /// <summary>
        /// The base takes the root's Game and ContentManager; bounds are copied and the root is
        /// attached before any child lookup runs.
        /// </summary>
        public FarmHLPopupsGrandPrizeViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // If a lookup throws here, the root is already a child of this node and neither click
            // handler is subscribed.
            InitializeComponent(root);
            }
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
        /// <summary>
        /// Lookup order matters: Modes must be found and checked before the three BfSearch calls
        /// made on it. Both handlers are attached only once every lookup has passed, so a missing
        /// node never leaves a partial subscription.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            this._root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException($"Can not find field {nameof(_modes)}");
            _shareChb = _modes.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
            if (_shareChb == null)
                throw new ViewVerificationException($"Can not find field {nameof(_shareChb)}");
            _collectBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("collectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException($"Can not find field {nameof(_collectBtn)}");
            _grandPrizeTxt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("grandPrizeTxt");
            if (_grandPrizeTxt == null)
                throw new ViewVerificationException($"Can not find field {nameof(_grandPrizeTxt)}");
            _shareChb.Clicked += OnShareChbClicked;
            _collectBtn.Clicked += OncollectBtnClicked;
        }
        /// <summary>
        /// Modes_show and Modes_hide send their event to the Modes container, not to any of the
        /// controls inside it.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show"); ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}
		
        /// <summary>
        /// With marshal set to true, this logs and goes through ContextMarshaller.Marshal; with
        /// false, it sends directly and logs nothing.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event Modes show"); ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"))); }
            else _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
		}
		
        public void Modes_hide() {
            Log.Info("Sending event Modes hide"); ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}
		
        public void Modes_hide_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event Modes hide"); ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))); }
            else _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
		}
		
        /// <summary>
        /// The ShareChb_* methods address the checkbox's own state machine, using the same
        /// marshalling choices as the other pairs.
        /// </summary>
        public void ShareChb_up() {
            Log.Info("Sending event ShareChb up"); ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}
		
        public void ShareChb_up_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event ShareChb up"); ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))); }
            else _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
		}
		
        public void ShareChb_hide() {
            Log.Info("Sending event ShareChb hide"); ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}
		
        public void ShareChb_hide_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event ShareChb hide"); ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))); }
            else _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
		}
		
        /// <summary>
        /// The sound events go to _collectBtn's state machine; the plain form uses MarshalAsync and
        /// the _Sync form uses Marshal unless marshal is false.
        /// </summary>
        public void collectBtn_play_sound() {
            Log.Info("Sending event collectBtn play_sound"); ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
		}
		
        public void collectBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event collectBtn play_sound"); ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"))); }
            else _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
		}
		
        public void collectBtn_stop_sound() {
            Log.Info("Sending event collectBtn stop_sound"); ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
		}
		
        public void collectBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event collectBtn stop_sound"); ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"))); }
            else _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
		}
		/// <summary>
		/// Each click is logged; ShareChbClicked is invoked only when it has a subscriber.
		/// </summary>
		protected virtual void OnShareChbClicked()
        {
            Log.Info(nameof(ShareChbClicked));
            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }
        /// <summary>
        /// Logs the click and raises collectBtnClicked only if a listener is attached.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info(nameof(collectBtnClicked));
            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }
        /// <summary>
        /// Both click handlers are removed before base.Dispose, and each null check skips a field
        /// that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if(_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            base.Dispose(disposing);
        }
    }
}
