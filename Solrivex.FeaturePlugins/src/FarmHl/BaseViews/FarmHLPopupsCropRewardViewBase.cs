/*
 * Wraps a crop-reward popup subtree. It finds a Modes node under the root, then finds the collect
 * button, crop icon holder and prize text beneath Modes, throwing ViewVerificationException when
 * any of them is absent. Clicks on the collect button are logged and relayed through the
 * collectBtnClicked event. The show and hide methods drive the state machine of Modes, and the
 * sound methods drive the button's, each either through ContextMarshaller or directly. Dispose
 * removes the single click handler.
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
    public class FarmHLPopupsCropRewardViewBase : Node
    {
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// _modes is the search scope for the remaining three children, so they must sit beneath
        /// the Modes node and not just anywhere under the root.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _collectBtn;
        protected Pulse.Scene.Node _cropIconHolder;
        protected Pulse.Scene.BitmapTextNode _prizeTxt;
        public Pulse.Scene.Node SceneRoot
        {
            get => _root;
        }
        public Pulse.Scene.Node Modes
        {
            get => _modes;
        }
        public Pulse.Scene.ButtonNode CollectBtn
        {
            get => _collectBtn;
        }
        public Pulse.Scene.Node CropIconHolder
        {
            get => _cropIconHolder;
        }
        public Pulse.Scene.BitmapTextNode PrizeTxt
        {
            get => _prizeTxt;
        }
        public event Action collectBtnClicked;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager
            .GetLogger(nameof(FarmHLPopupsCropRewardViewBase));
        /// <summary>
        /// The root's Game and ContentManager are handed to the base, and its BoundingRect is
        /// copied before the root is attached as a child.
        /// </summary>
        public FarmHLPopupsCropRewardViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Called last, so a failed lookup throws after the root has already been added to this
            // node.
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
        /// Modes is resolved and checked first because the next three BfSearch calls run on it;
        /// without that check they would be called on null. The handler is attached only after all
        /// four lookups pass.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            this._root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException($"Can not find field {nameof(_modes)}");
            _collectBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("collectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException($"Can not find field {nameof(_collectBtn)}");
            _cropIconHolder = _modes.BfSearch<Pulse.Scene.Node>("cropIconHolder");
            if (_cropIconHolder == null)
                throw new ViewVerificationException($"Can not find field {nameof(_cropIconHolder)}");
            _prizeTxt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
            if (_prizeTxt == null)
                throw new ViewVerificationException($"Can not find field {nameof(_prizeTxt)}");
            _collectBtn.Clicked += OncollectBtnClicked;
        }
        /// <summary>
        /// Modes_show and Modes_hide target _modes, not the button; the string passed is the event
        /// name its state machine receives.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show"); ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}
		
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
        /// The plain form uses ContextMarshaller.MarshalAsync and the _Sync form uses
        /// ContextMarshaller.Marshal, both with Game.
        /// </summary>
        public void collectBtn_play_sound() {
            Log.Info("Sending event collectBtn play_sound"); ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
		}
		
        /// <summary>
        /// Passing marshal as false sends straight to the state machine on the calling thread and
        /// writes no log line.
        /// </summary>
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
		/// Logs the click, then raises collectBtnClicked only if something has subscribed.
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
        /// Unsubscribes before base.Dispose; the null check covers a _collectBtn that was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            base.Dispose(disposing);
        }
    }
}
