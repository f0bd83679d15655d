/*
 * Wraps a loaded scene subtree as a lobby banner view. The constructor copies the root's bounds,
 * adds the root as a child, then resolves named nodes beneath it into protected fields, which
 * read-only properties expose. Each public pair of methods sends one fixed string event to the
 * state machine of one resolved node. The plain form passes the event through
 * ContextMarshaller.MarshalAsync. The _Sync form uses ContextMarshaller.Marshal, or with marshal
 * set to false sends it directly on the calling thread. A click on okBtn is forwarded to the
 * okBtnClicked event, and Dispose detaches that handler again.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Newtonsoft.Json.Linq;
using Autofac;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;



namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public class ValdariaInLobbyBannerViewBase : Node
    {
        /// <summary>
        /// One static logger for all instances, named after this class; every trace and info line
        /// in the class goes through it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaInLobbyBannerViewBase");
        /// <summary>
        /// _root is the node passed to the constructor; every other field is found by searching
        /// beneath it, either directly or through another resolved field.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        /// <summary>
        /// _okBtn is the only field with a subscription: it is attached at the end of
        /// InitializeComponent and removed in Dispose.
        /// </summary>
        protected ButtonNode _okBtn;
        protected Node _timerStates;
        protected Node _timerColors;
        protected BitmapTextNode _turboTimer;
        protected RenderTargetOutputNode _rt;
        protected ProgressBarNode _valdariaProgress;
        protected Node _indicator;
        protected BitmapTextNode _indicatorTxt;
        
        /// <summary>
        /// The getters only return the fields, which InitializeComponent sets once; subclasses can
        /// still overwrite them because the fields are protected.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public Node TimerStates { get { return _timerStates; } }
        public Node TimerColors { get { return _timerColors; } }
        public BitmapTextNode TurboTimer { get { return _turboTimer; } }
        public RenderTargetOutputNode Rt { get { return _rt; } }
        public ProgressBarNode ValdariaProgress { get { return _valdariaProgress; } }
        public Node Indicator { get { return _indicator; } }
        public BitmapTextNode IndicatorTxt { get { return _indicatorTxt; } }
        /// <summary>
        /// Raised from OnokBtnClicked with no arguments; it stays null until a handler is added.
        /// </summary>
        public event System.Action okBtnClicked;
        
        /// <summary>
        /// root must not be null, because its Game and ContentManager are read in the base call
        /// before the body runs. Bounds are copied and the root attached before the lookups run. A
        /// missing node therefore throws ViewVerificationException out of the constructor, and no
        /// instance reaches the caller.
        /// </summary>
        public ValdariaInLobbyBannerViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        
        }
    
        /// <summary>
        /// Adds only a trace line; the base call carries the node's own initialization, so an
        /// override that drops it skips that work.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
    
        /// <summary>
        /// Mirrors OnInitialize: a trace line, then the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }   
    
        /// <summary>
        /// Each lookup searches inside the element found before it, so a renamed parent breaks
        /// every element below it: Modes holds okBtn, timerStates, rt and indicator; timerStates
        /// holds TimerColors, which holds TurboTimer; rt holds valdariaProgress; indicator holds
        /// indicatorTxt. The click handler is attached only after every lookup succeeded, so a
        /// failed scene never subscribes.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
    
            _modes = _root.BfSearch<Node>("Modes");
    
            if(_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
    
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
    
            if(_okBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
    
            _timerStates = _modes.BfSearch<Node>("timerStates");
    
            if(_timerStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");
    
            _timerColors = _timerStates.BfSearch<Node>("TimerColors");
    
            if(_timerColors == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerColors");
    
            _turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
    
            if(_turboTimer == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turboTimer");
    
            _rt = _modes.BfSearch<RenderTargetOutputNode>("rt");
    
            if(_rt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rt");
    
            _valdariaProgress = _rt.BfSearch<ProgressBarNode>("valdariaProgress");
    
            if(_valdariaProgress == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _valdariaProgress");
    
            _indicator = _modes.BfSearch<Node>("indicator");
    
            if(_indicator == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicator");
    
            _indicatorTxt = _indicator.BfSearch<BitmapTextNode>("indicatorTxt");
    
            if(_indicatorTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicatorTxt");
    
            _okBtn.Clicked += OnokBtnClicked;
        
        }
    

        /// <summary>
        /// Logs, then hands the SendEvent call to ContextMarshaller.MarshalAsync; nothing is
        /// returned, so the caller gets no sign of when or whether the event was handled. The
        /// "hide" string is passed unchanged to the state machine of _modes.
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
        /// With marshal true, the default, it logs and runs the same SendEvent through
        /// ContextMarshaller.Marshal. With false it calls SendEvent directly on the calling thread
        /// and writes no log line, so Modes_hide_Sync(false) leaves no trace in the log.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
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
        /// Same shape as Modes_hide with the "show" event; neither method checks which state _modes
        /// is currently in before sending.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event Modes show");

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
        /// timerStates is the node that holds TimerColors, and each has its own state machine.
        /// Blink/regular events and color events therefore go to different machines and can be sent
        /// independently of each other.
        /// </summary>
        public void timerStates_timer_blink()
        {
            Log.Info("Sending event timerStates timer_blink");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
            });
        }

        /// <summary>
        /// Like every _Sync method here, passing false skips both the marshalling call and the log
        /// line.
        /// </summary>
        public void timerStates_timer_blink_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event timerStates timer_blink");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
                });
            }
            else
            {                
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
            }
        }
    
        /// <summary>
        /// Sends "timer_regular" to the same timerStates machine as timer_blink.
        /// </summary>
        public void timerStates_timer_regular()
        {
            Log.Info("Sending event timerStates timer_regular");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
            });
        }

        public void timerStates_timer_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event timerStates timer_regular");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
                });
            }
            else
            {                
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
            }
        }
    
        /// <summary>
        /// The four color methods (green, red, yellow, white) each send their own event to
        /// _timerColors. Nothing in this class picks a color or reads TurboTimer to choose one.
        /// </summary>
        public void TimerColors_green()
        {
            Log.Info("Sending event TimerColors green");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
            });
        }

        public void TimerColors_green_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event TimerColors green");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
                });
            }
            else
            {                
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
            }
        }
    
        /// <summary>
        /// Same pattern as TimerColors_green with the "red" event.
        /// </summary>
        public void TimerColors_red()
        {
            Log.Info("Sending event TimerColors red");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
            });
        }

        public void TimerColors_red_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event TimerColors red");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
                });
            }
            else
            {                
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
        }
    
        public void TimerColors_yellow()
        {
            Log.Info("Sending event TimerColors yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
            });
        }

        public void TimerColors_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event TimerColors yellow");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
                });
            }
            else
            {                
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
            }
        }
    
        /// <summary>
        /// White is the last of the four color events.
        /// </summary>
        public void TimerColors_white()
        {
            Log.Info("Sending event TimerColors white");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
            });
        }

        public void TimerColors_white_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event TimerColors white");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
                });
            }
            else
            {                
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
            }
        }
    
        /// <summary>
        /// Five indicator events share the _indicator state machine: static_indicator,
        /// use_indicator, show_indicator, buy_indicator and hide_indicator. None of these methods
        /// touches _indicatorTxt.
        /// </summary>
        public void indicator_static_indicator()
        {
            Log.Info("Sending event indicator static_indicator");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator"));
            });
        }

        public void indicator_static_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event indicator static_indicator");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator"));
                });
            }
            else
            {                
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator"));
            }
        }
    
        public void indicator_use_indicator()
        {
            Log.Info("Sending event indicator use_indicator");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator"));
            });
        }

        public void indicator_use_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event indicator use_indicator");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator"));
                });
            }
            else
            {                
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator"));
            }
        }
    
        /// <summary>
        /// Sends "show_indicator"; this is separate from Modes_show, which targets the parent
        /// _modes machine.
        /// </summary>
        public void indicator_show_indicator()
        {
            Log.Info("Sending event indicator show_indicator");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
            });
        }

        public void indicator_show_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event indicator show_indicator");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
                });
            }
            else
            {                
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
            }
        }
    
        public void indicator_buy_indicator()
        {
            Log.Info("Sending event indicator buy_indicator");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator"));
            });
        }

        public void indicator_buy_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event indicator buy_indicator");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator"));
                });
            }
            else
            {                
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator"));
            }
        }
    
        /// <summary>
        /// Sends "hide_indicator" to _indicator only; _modes keeps whatever state it has.
        /// </summary>
        public void indicator_hide_indicator()
        {
            Log.Info("Sending event indicator hide_indicator");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
            });
        }

        public void indicator_hide_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event indicator hide_indicator");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
                });
            }
            else
            {                
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
            }
        }

        /// <summary>
        /// Subscribed to _okBtn.Clicked. The null check covers the case with no subscribers, where
        /// invoking the event would throw NullReferenceException. A subclass override that does not
        /// call base stops okBtnClicked from being raised.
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
        /// Removes the click handler before base disposal, so _okBtn no longer holds a delegate
        /// pointing at this view. The null check keeps Dispose from throwing if a subclass cleared
        /// the protected field.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            
            base.Dispose(disposing);
        }
    }
    
}
