/*
 * Wraps a loaded scene subtree as a popup view. The constructor adopts the given root node, copies
 * its bounds and finds named nodes under "modes", throwing if any is absent. Callers drive the
 * popup by sending named string events to those nodes' state machines in one of three ways: queued
 * through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal in the _Sync variants,
 * or sent directly when marshal is false. Clicks on the close button, share checkbox and OK button
 * are passed on as plain Action events, and Dispose detaches those handlers. The two text nodes
 * are only found and exposed here; nothing in this class writes to them.
 */
using Autofac;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.View;
using System;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// Subclasses can reach every found node through the protected fields and can override the
    /// On...Clicked handlers.
    /// </summary>
    public class FantasticRacePopupsMajorDestinationsViewBase : Node
    {
        /// <summary>
        /// Returns the node passed to the constructor, which this view adds as its own child.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
        public BitmapTextNode Location { get { return _location; } }
        
        /// <summary>
        /// Bounds are copied from root before it is attached, and InitializeComponent runs last. If
        /// a named node is absent, ViewVerificationException leaves the constructor after root has
        /// already been added as a child.
        /// </summary>
        public FantasticRacePopupsMajorDestinationsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Only traces the call and defers to the base Node lifecycle.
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
        /// "modes" is looked up under root first, and every other node is looked up under "modes",
        /// so nothing else can be found without it. Each failed lookup throws
        /// ViewVerificationException naming the field. The three Clicked handlers are attached only
        /// after all six lookups succeed, so a view that fails here never holds those
        /// subscriptions.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._modes = this._root.BfSearch<Node>("modes");
            if (this._modes == null) throw new ViewVerificationException("Can not find field _modes");
            this._closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            this._shareChb = this._modes.BfSearch<CheckBoxNode>("ShareChb");
            if (this._shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            this._okBtn = this._modes.BfSearch<ButtonNode>("okBtn");
            if (this._okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            this._prizeTxt = this._modes.BfSearch<BitmapTextNode>("PrizeTxt");
            if (this._prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
            this._location = this._modes.BfSearch<BitmapTextNode>("location");
            if (this._location == null) throw new ViewVerificationException("Can not find field _location");
            this._closeBtn.Clicked += this.OncloseBtnClicked;
            this._shareChb.Clicked += this.OnShareChbClicked;
            this._okBtn.Clicked += this.OnokBtnClicked;
        }

        /// <summary>
        /// Passes this.Game and a closure that sends ParamEvent "show" to the modes state machine
        /// to MarshalAsync. Every method here without _Sync follows this pattern with its own node
        /// and event name.
        /// </summary>
        public void modes_show()
        {
            Log.Info("Sending event modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        /// <summary>
        /// With marshal true, the default, the same send goes through Marshal instead of
        /// MarshalAsync. With false, the event is sent at once on the calling thread and no log
        /// line is written.
        /// </summary>
        public void modes_show_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event modes show");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void modes_hide()
        {
            Log.Info("Sending event modes hide");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        public void modes_hide_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event modes hide");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "play_sound"; closeBtn_stop_sound sends "stop_sound". Nothing here tracks whether
        /// a sound was started, so callers must pair the two themselves.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }

        public void closeBtn_play_sound_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }

        public void closeBtn_stop_sound_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// "up" and "hide" go to the checkbox state machine only. They change nothing this class
        /// reads, and ShareChbClicked does not report the checked value.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void ShareChb_up_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                this._shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        public void ShareChb_hide_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                this._shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }

        public void okBtn_play_sound_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event okBtn play_sound");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });
            }
            else
            {
                this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }

        public void okBtn_stop_sound_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event okBtn stop_sound");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });
            }
            else
            {
                this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Each event is an Action with no arguments, raised from the matching On...Clicked method,
        /// so subscribers get no sender and no checkbox state.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action ShareChbClicked;
        public event Action okBtnClicked;

        /// <summary>
        /// The Clicked subscription binds to this virtual method, so an override receives the click
        /// and must call base for closeBtnClicked to be raised. With no subscribers, a click is
        /// only logged.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (this.closeBtnClicked != null)
            {
                this.closeBtnClicked();
            }
        }

        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (this.ShareChbClicked != null)
            {
                this.ShareChbClicked();
            }
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (this.okBtnClicked != null)
            {
                this.okBtnClicked();
            }
        }
        /// <summary>
        /// Handlers are detached before base.Dispose, each behind a null check so that a field left
        /// unset does not throw.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            Log.Trace("Dispose");
            if (this._closeBtn != null) this._closeBtn.Clicked -= this.OncloseBtnClicked;
            if (this._shareChb != null) this._shareChb.Clicked -= this.OnShareChbClicked;
            if (this._okBtn != null) this._okBtn.Clicked -= this.OnokBtnClicked;
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Assigned once in InitializeComponent and all non-null once the constructor returns.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _prizeTxt;
        protected BitmapTextNode _location;
        /// <summary>
        /// One static logger, named after the class and shared by every instance.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupsMajorDestinationsViewBase");
    }
}
