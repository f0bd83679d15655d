/*
 * Wraps a loaded scene graph in a node that takes the root's bounding rect, adds the root as its
 * child, and finds six named descendants by breadth-first search, failing construction if any is
 * absent. Each found node is kept in a protected field and exposed read-only, so subclasses and
 * callers act directly on it. Named state-machine events for the modes, button and timer nodes are
 * sent in one of three ways: queued to the game context, blocking on it, or directly on the
 * caller's thread. A click on the open button is relayed through a virtual handler to a plain
 * event, and Dispose removes that subscription.
 */
using System;
using Pulse;
using Pulse.Utils;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    /// <summary>
    /// Base view for the lobby banner. It wraps a loaded scene root, finds the named child nodes
    /// and exposes the open button click as an event.
    /// </summary>
    public class SnakesAndLaddersInLobbyLobbyBannerViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// _root is assigned before any lookup so every search starts from it; the remaining fields
        /// are filled one by one as their lookups run.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// _openBtn is the only node whose events this class subscribes to, which is why Dispose
        /// checks it alone.
        /// </summary>
        protected Pulse.Scene.ButtonNode _openBtn;
        protected Pulse.Scene.BitmapTextNode _diceTxt;
        protected Pulse.Scene.Node _timerStates;
        protected Pulse.Scene.BitmapTextNode _timerTxt;
        protected Pulse.Scene.ProgressBarNode _bannerProgress;

        /// <summary>
        /// These properties return the field references themselves, so changes made through them
        /// act on the live nodes in the scene.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node Modes => _modes;
        public Pulse.Scene.ButtonNode OpenBtn => _openBtn;
        public Pulse.Scene.BitmapTextNode DiceTxt => _diceTxt;
        public Pulse.Scene.Node TimerStates => _timerStates;
        public Pulse.Scene.BitmapTextNode TimerTxt => _timerTxt;
        public Pulse.Scene.ProgressBarNode BannerProgress => _bannerProgress;

        //Events

        /// <summary>
        /// Event which fired when <see cref="OpenBtn"/> is clicked.
        /// </summary>
        public event Action openBtnClicked;

        #region Extensions

        /// <summary>
        /// One logger for the class, shared by every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersInLobbyLobbyBannerViewBase");

        #endregion

        /// <summary>
        /// Throws ViewVerificationException if any required node is missing from the root.
        /// </summary>
        public SnakesAndLaddersInLobbyLobbyBannerViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            //Set root bounding rect
            this.BoundingRect = root.BoundingRect;

            //Add root graph to graph
            AddChild(root);

            //Initialize components
            InitializeComponent(root);
        }

        /// <summary>
        /// The lifecycle overrides only add trace logging before deferring to the base behaviour.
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
        /// Lookups run in a fixed order and stop at the first missing node. For example, a missing
        /// diceTxt leaves _timerStates, _timerTxt and _bannerProgress null and the click handler
        /// never attached. Searched names do not always match the field casing, as with Modes for
        /// _modes.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root         = root;

            //Search _modes
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            //Search _openBtn
            _openBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("openBtn");
            if (_openBtn == null) throw new ViewVerificationException("Can not find field _openBtn");

            //Search _diceTxt
            _diceTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("diceTxt");
            if (_diceTxt == null) throw new ViewVerificationException("Can not find field _diceTxt");

            //Search _timerStates
            _timerStates = _root.BfSearch<Pulse.Scene.Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");

            //Search _timerTxt
            _timerTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");

            //Search _bannerProgress
            _bannerProgress = _root.BfSearch<Pulse.Scene.ProgressBarNode>("bannerProgress");
            if (_bannerProgress == null) throw new ViewVerificationException("Can not find field _bannerProgress");

            //Enumerate events

            _openBtn.Clicked += OnopenBtnClicked;
        }

        //State machine controls

        public void Modes_marketing()
        {
            Log.Info("Sending event Modes marketing");
            // Queued onto the game context without waiting, so the state change happens later.
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                // The lambda reads _modes only when it runs on the game context, not at the moment
                // it is queued.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("marketing"));
            });
        }

        /// <summary>
        /// With marshal set, this blocks until the game context has sent the event. Pass false only
        /// when already on that context.
        /// </summary>
        public void Modes_marketing_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes marketing");
                ContextMarshaller.Marshal(this.Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("marketing"));
                });
            }

            else 
            {
                // Sent directly on the calling thread with no logging.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("marketing"));
            }
        }

        /// <summary>
        /// Sends the default event to the same modes state machine as Modes_marketing, also without
        /// waiting.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        /// <summary>
        /// This works like Modes_marketing_Sync: it blocks by default, and with marshal set to
        /// false it sends directly on the caller's thread without logging.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(this.Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }

            else 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sound events go to the open button's own state machine rather than to _modes.
        /// </summary>
        public void openBtn_sound_play()
        {
            Log.Info("Sending event openBtn sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }

        /// <summary>
        /// This follows the same split as the Modes sync methods: a blocking marshal by default, or
        /// a direct send when marshal is false.
        /// </summary>
        public void openBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn sound_play");
                ContextMarshaller.Marshal(this.Game, () =>
                {
                    _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }

            else 
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void openBtn_sound_stop()
        {
            Log.Info("Sending event openBtn sound_stop");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            });
        }

        public void openBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn sound_stop");
                ContextMarshaller.Marshal(this.Game, () =>
                {
                    _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
                });
            }

            else 
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// The event string repeats the node name as timerStates_blink, unlike the Modes and button
        /// events, and the method name doubles the prefix to match it.
        /// </summary>
        public void timerStates_timerStates_blink()
        {
            Log.Info("Sending event timerStates timerStates_blink");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
            });
        }

        public void timerStates_timerStates_blink_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timerStates_blink");
                ContextMarshaller.Marshal(this.Game, () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
                });
            }

            else 
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
            }
        }

        public void timerStates_timerStates_default()
        {
            Log.Info("Sending event timerStates timerStates_default");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
            });
        }

        /// <summary>
        /// Here marshal false skips both the context switch and the log line, so a direct send
        /// leaves no trace in the log.
        /// </summary>
        public void timerStates_timerStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timerStates_default");
                ContextMarshaller.Marshal(this.Game, () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
                });
            }

            else 
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
            }
        }

        //Events

        protected virtual void OnopenBtnClicked()
        {
            // The click is logged whether or not anyone is subscribed.
            Log.Info("openBtnClicked");

            if (openBtnClicked != null)
            {
                // The null check keeps a click with no subscribers from throwing.
                openBtnClicked();
            }
        }

        /// <summary>
        /// Removing the handler first stops the button from holding a delegate to this view after
        /// disposal; the disposing flag is not checked, so this runs on both paths.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            Log.Trace("Dispose");

            // The null check covers disposal after a failed constructor, when the button may never
            // have been found.
            if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;

            base.Dispose(disposing);
        }
    }
}
