using System;
using System.Diagnostics;
using System.Linq;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Wraps a scene subtree for the last-days popup: the root given to the constructor becomes a
    /// child of this node, and the Modes, closeBtn, okBtn and textStates nodes are looked up in it
    /// once and kept for the life of the view.
    /// </summary>
    public class FarmHLPopupsLastPopupsViewBase : Pulse.Scene.Node
    {
        //
        // Static fields
        //

        /// <summary>
        /// Logger instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLPopupsLastPopupsViewBase");


        //
        // Fields
        //

        /// <summary>
        /// Value for SceneRoot property.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Value for Modes property.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// Value for CloseBtn property.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;

        /// <summary>
        /// Value for OkBtn property.
        /// </summary>
        protected Pulse.Scene.ButtonNode _okBtn;

        /// <summary>
        /// Value for TextStates property.
        /// </summary>
        protected Pulse.Scene.Node _textStates;


        //
        // Events
        //

        /// <summary>
        /// Event that is triggered when the node CloseBtn is being Clicked.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// Event that is triggered when the node OkBtn is being Clicked.
        /// </summary>
        public event Action okBtnClicked;



        //
        // Properties
        //

        /// <summary>
        /// Root node of the view.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Gets a _modes node.
        /// </summary>
        public Pulse.Scene.Node Modes { get { return _modes; } }

        /// <summary>
        /// Gets a _closeBtn node.
        /// </summary>
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }

        /// <summary>
        /// Gets a _okBtn node.
        /// </summary>
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }

        /// <summary>
        /// Gets a _textStates node.
        /// </summary>
        public Pulse.Scene.Node TextStates { get { return _textStates; } }


        //
        // Constructors
        //

        /// <summary>
        /// Will perform a new instance initialization of the FarmHLPopupsLastPopupsViewBase class.
        /// </summary>
        public FarmHLPopupsLastPopupsViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied from the root before it is added, so this node takes the same
            // size as the subtree it wraps.
            BoundingRect = root.BoundingRect;
            this.AddChild(root);

            // This must run last: the lookups need _root set and the handlers are wired only after
            // every required node is found, so a missing node throws before any subscription is
            // made.
            InitializeComponent(root);
        }


        //
        // Instance methods
        //

        /// <summary>
        /// Called when node is added to the scene.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // The base call is kept so the node and its children are set up when added to the
            // scene.
            base.OnInitialize();
        }

        /// <summary>
        /// Called when node is removed from the scene.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // The base call is kept so the base class can tear down its part when the node is
            // removed.
            base.OnDeinitialize();

        }

        /// <summary>
        /// Will initialize component fields.
        /// </summary>
        /// <param name="root">Scene root node.</param>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
            if(_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _textStates = _modes.BfSearch<Pulse.Scene.Node>("textStates");
            if(_textStates == null)
                throw new ViewVerificationException("Can not find field _textStates");

            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }


        /// <summary>
        /// Send 'show' event to the Modes state machine.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            // Queued with MarshalAsync, so the event reaches the state machine after this method
            // returns; code that reads the state right after calling this may still see the old
            // state. Use Modes_show_Sync when the order matters.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        /// <summary>
        /// Send 'show' event to the Modes state machine.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event Modes show");

                // Marshal runs the send on the game context before returning, so the Modes state
                // has taken the event once this call ends.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });

            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }


        /// <summary>
        /// Send 'hide' event to the Modes state machine.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Send 'hide' event to the Modes state machine.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event Modes hide");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });

            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary>
        /// Send 'play_sound' event to the closeBtn state machine.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");

            // Sound events go to the button's own state machine, not to Modes, so they can be sent
            // whether the popup is shown or hidden.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }

        /// <summary>
        /// Send 'play_sound' event to the closeBtn state machine.
        /// </summary>
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event closeBtn play_sound");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });

            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }


        /// <summary>
        /// Send 'stop_sound' event to the closeBtn state machine.
        /// </summary>
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }

        /// <summary>
        /// Send 'stop_sound' event to the closeBtn state machine.
        /// </summary>
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event closeBtn stop_sound");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });

            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }


        /// <summary>
        /// Send 'play_sound' event to the okBtn state machine.
        /// </summary>
        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }

        /// <summary>
        /// Send 'play_sound' event to the okBtn state machine.
        /// </summary>
        public void okBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event okBtn play_sound");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });

            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }


        /// <summary>
        /// Send 'stop_sound' event to the okBtn state machine.
        /// </summary>
        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }

        /// <summary>
        /// Send 'stop_sound' event to the okBtn state machine.
        /// </summary>
        public void okBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event okBtn stop_sound");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });

            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }


        /// <summary>
        /// Send 'last_week' event to the textStates state machine.
        /// </summary>
        public void textStates_last_week()
        {
            Log.Info("Sending event textStates last_week");

            // The text states are separate from show and hide; choose last_week, last_day or
            // last_chance before or after Modes_show, as the caller needs. Because both are
            // queued, calls made from the same thread keep their order.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_week"));
            });
        }

        /// <summary>
        /// Send 'last_week' event to the textStates state machine.
        /// </summary>
        public void textStates_last_week_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event textStates last_week");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_week"));
                });

            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_week"));
            }
        }


        /// <summary>
        /// Send 'last_day' event to the textStates state machine.
        /// </summary>
        public void textStates_last_day()
        {
            Log.Info("Sending event textStates last_day");

            // If several text events are queued, the last one sent decides the message shown.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_day"));
            });
        }

        /// <summary>
        /// Send 'last_day' event to the textStates state machine.
        /// </summary>
        public void textStates_last_day_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event textStates last_day");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_day"));
                });

            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_day"));
            }
        }


        /// <summary>
        /// Send 'last_chance' event to the textStates state machine.
        /// </summary>
        public void textStates_last_chance()
        {
            Log.Info("Sending event textStates last_chance");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_chance"));
            });
        }

        /// <summary>
        /// Send 'last_chance' event to the textStates state machine.
        /// </summary>
        public void textStates_last_chance_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event textStates last_chance");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_chance"));
                });

            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("last_chance"));
            }
        }


        /// <summary>
        /// Invoke the closeBtnClicked event.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // The null check avoids a NullReferenceException when nobody has subscribed; a click
            // with no handler is only logged.
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Invoke the okBtnClicked event.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            // Same rule as closeBtnClicked: with no subscriber the click is logged and ignored.
            if(okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// Releases the resources used by the Node.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks cover a constructor that threw part way through InitializeComponent,
            // where one or both buttons were never found; unsubscribing stops the buttons, which
            // may outlive this view, from calling back into a disposed node.
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            // The base Dispose runs after the handlers are removed, so no click can reach this
            // view while it is being released.
            base.Dispose(disposing);
        }
    }
}
