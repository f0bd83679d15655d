/*
 * Turns a scene subtree holding a Modes container with close and ok buttons into a view node.
 * Construction adopts the root as a child, finds the named nodes under it, and subscribes to both
 * buttons so their clicks surface as closeBtnClicked and okBtnClicked. Method pairs push close,
 * show or hide into Modes and play_sound or stop_sound into each button's state machine. Each pair
 * offers a queued MarshalAsync form and a _Sync form. Dispose removes the click subscriptions
 * first.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlPopupsPopupIntroMiniGameViewBase : Node
    {
        /// <summary>
        /// Holds the constructor's root; SceneRoot returns it and Modes is searched from it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Searched from _root; closeBtn and okBtn are then searched only beneath it, so both must
        /// live inside Modes.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;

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

        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }

        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }

        /// <summary>
        /// Raised via OncloseBtnClicked; a click with no subscribers produces only a log entry.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action okBtnClicked;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPopupsPopupIntroMiniGameViewBase");

        /// <summary>
        /// Game and content manager come from root, so root must belong to a game. BoundingRect is
        /// copied and root is added as a child before the lookups. If a lookup fails, the
        /// constructor throws ViewVerificationException.
        /// </summary>
        public HalloweenHlPopupsPopupIntroMiniGameViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Modes is looked up first because the buttons are found under it. Each ?? throw reports
        /// the field that is absent. Clicked is subscribed only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes") ?? throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn") ?? throw new ViewVerificationException("Can not find field _okBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Hands the close send to MarshalAsync and returns without waiting on or inspecting any
        /// result.
        /// </summary>
        public void Modes_close()
        {
            {
                Log.Info("Sending event Modes close");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("close")));
            }
        }
        /// <summary>
        /// The default marshal true routes through Marshal. With false the event goes out
        /// immediately on the caller's thread and no log line is written, so the caller must
        /// already be on the game's context.
        /// </summary>
        public void Modes_close_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes close");
                    Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("close")));
                }
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("close"));
                }
            }
        }


        public void Modes_show()
        {
            {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
        }
        public void Modes_show_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes show");
                    Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
                }
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }
            }
        }


        /// <summary>
        /// hide, like show and close, is a string that must match an event name in Modes' state
        /// machine in the scene.
        /// </summary>
        public void Modes_hide()
        {
            {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes hide");
                    Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                }
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
            }
        }


        /// <summary>
        /// Targets the close button's own state machine, not Modes, so the button's scene must
        /// define play_sound.
        /// </summary>
        public void closeBtn_play_sound()
        {
            {
                Log.Info("Sending event closeBtn play_sound");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
        }
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event closeBtn play_sound");
                    Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
                }
                else
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                }
            }
        }


        public void closeBtn_stop_sound()
        {
            {
                Log.Info("Sending event closeBtn stop_sound");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
        }
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event closeBtn stop_sound");
                    Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
                }
                else
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                }
            }
        }


        public void okBtn_play_sound()
        {
            {
                Log.Info("Sending event okBtn play_sound");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
        }
        public void okBtn_play_sound_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event okBtn play_sound");
                    Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
                }
                else
                {
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                }
            }
        }


        public void okBtn_stop_sound()
        {
            {
                Log.Info("Sending event okBtn stop_sound");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
        }
        public void okBtn_stop_sound_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event okBtn stop_sound");
                    Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
                }
                else
                {
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                }
            }
        }


        /// <summary>
        /// A subclass can override this to react to the close click; without a base call,
        /// closeBtnClicked is never raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        /// <summary>
        /// Same pattern as OncloseBtnClicked: log, then raise okBtnClicked only when it has
        /// subscribers, avoiding a NullReferenceException.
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
        /// Detaches the handlers attached in InitializeComponent before base disposal. Null fields
        /// are skipped rather than dereferenced.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
    }
}
