/*
 * Wraps a loaded scene-graph subtree for a piggy button and drives it by sending named string
 * events to the state machines of its parts. The constructor adopts the given root as a child and
 * then resolves each part by name. If any part is missing it throws ViewVerificationException.
 * Each public method sends one fixed event to one part. The plain variant queues it with
 * ContextMarshaller.MarshalAsync on the game, and the _Sync variant uses ContextMarshaller.Marshal
 * or, when marshal is false, calls the state machine directly. Clicks on the open button are
 * re-raised through openBtnClicked, and Dispose removes that subscription.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
        /// <summary>
    /// CIVPiggyBtnView Base Class
    /// Contains internal code for CIVPiggyBtnView Scene Graph
    /// </summary>
    
    public class CIVPiggyBtnViewBase : Node
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVPiggyBtnViewBase");

                // View declarations

        protected Node _root;
        /// <summary>
        /// These fields are assigned once, in InitializeComponent, during construction. After a
        /// successful constructor none of them is null, so the methods below use them without
        /// checks.
        /// </summary>
        protected Node _modes;
        protected Node _maxedOutStates;
        protected ButtonNode _openBtn;
        protected Node _saleBadgeStates;
        protected Node _multiplierFlagStates;
        protected BitmapTextNode _multiplierFlagText;
        protected Node _piggyAnim;

        // Property declarations
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// The properties return the same node references the event methods act on. A caller can
        /// therefore change a part directly, for example MultiplierFlagText, which no event method
        /// here touches.
        /// </summary>
        public Node Modes { get { return _modes; } }

        public Node MaxedOutStates { get { return _maxedOutStates; } }

        public ButtonNode OpenBtn { get { return _openBtn; } }

        public Node SaleBadgeStates { get { return _saleBadgeStates; } }

        public Node MultiplierFlagStates { get { return _multiplierFlagStates; } }

        public BitmapTextNode MultiplierFlagText { get { return _multiplierFlagText; } }

        public Node PiggyAnim { get { return _piggyAnim; } }


        /// <summary>
        /// CIVPiggyBtnViewBase Constructor
        /// </summary>
        
        public CIVPiggyBtnViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The root's bounding rectangle is copied onto this wrapper node, so the wrapper
            // reports the same area as the content it hosts.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            
            // Lookup happens after the root is attached. If a part is missing, the exception
            // leaves the constructor with the root already added as a child of this node.
            InitializeComponent(root);
            
        }

        /// <summary>
        /// This override only traces and delegates to the base. A subclass overriding it should
        /// still call base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize. It only traces and delegates to the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups are scoped and ordered. Modes is searched from the root, and maxedOutStates,
        /// openBtn, multiplierFlagStates and piggyAnim are searched under Modes. saleBadgeStates is
        /// searched under openBtn, and multiplierFlagText under multiplierFlagStates. Each search
        /// starts from a node found earlier, so the order cannot change. The first failure throws
        /// and leaves the later fields null. The click handler is attached last, so it is only
        /// hooked when every part was found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null) throw new ViewVerificationException("Can not find field _maxedOutStates");
            _openBtn = _modes.BfSearch<ButtonNode>("openBtn");
            if (_openBtn == null) throw new ViewVerificationException("Can not find field _openBtn");
            _saleBadgeStates = _openBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null) throw new ViewVerificationException("Can not find field _saleBadgeStates");
            _multiplierFlagStates = _modes.BfSearch<Node>("multiplierFlagStates");
            if (_multiplierFlagStates == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates");
            _multiplierFlagText = _multiplierFlagStates.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagText");
            _piggyAnim = _modes.BfSearch<Node>("piggyAnim");
            if (_piggyAnim == null) throw new ViewVerificationException("Can not find field _piggyAnim");

            _openBtn.Clicked += OnopenBtnClicked;
        }

        /// <summary>
        /// The log line runs on the caller's thread at once. The state-machine send is handed to
        /// MarshalAsync and runs later in the game's context, so this method can return before
        /// Modes has received "show".
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false the send runs directly on the calling thread and no log
        /// line is written. Every _Sync method in this class follows this same pattern.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");                
                ContextMarshaller.Marshal(this.Game, () => 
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
        /// This is the counterpart of Modes_show. It sends "hide" to the same Modes state machine,
        /// so the two calls affect the same node.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");                
                ContextMarshaller.Marshal(this.Game, () => 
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
        /// This targets the maxedOutStates node found under Modes, and has no effect on Modes' own
        /// state machine.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            });
        }

        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
                });
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }

        /// <summary>
        /// This sends "maxedOut_hide" to the same maxedOutStates state machine that maxedOut_show
        /// uses.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            });
        }

        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_hide");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
                });
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            }
        }

        /// <summary>
        /// The event goes to the button node's own state machine. The click subscription attached
        /// in InitializeComponent is not changed by it.
        /// </summary>
        public void openBtn_hide_btn()
        {
            Log.Info("Sending event openBtn hide_btn");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
            });
        }

        public void openBtn_hide_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn hide_btn");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
                });
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
            }
        }

        /// <summary>
        /// This sends the "dis" event to the open button's state machine. The Clicked subscription
        /// stays attached.
        /// </summary>
        public void openBtn_dis()
        {
            Log.Info("Sending event openBtn dis");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        public void openBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn dis");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// This sends "up" to the same open button state machine as hide_btn and dis. The button's
        /// resulting state is whichever of these events its state machine processed last.
        /// </summary>
        public void openBtn_up()
        {
            Log.Info("Sending event openBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void openBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn up");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// saleBadgeStates is a descendant of openBtn but has its own state machine. Badge events
        /// here do not reach the button's state machine, and button events do not reach this one.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            });
        }

        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_show");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
                });
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            }
        }

        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            });
        }

        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_hide");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
                });
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            }
        }

        /// <summary>
        /// This only switches the flag's state machine. The text in multiplierFlagText must be set
        /// separately through the MultiplierFlagText property.
        /// </summary>
        public void multiplierFlagStates_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates flag_show");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            });
        }

        public void multiplierFlagStates_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates flag_show");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
                });
            }
            else
            {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// This sends "flag_hide" to the multiplierFlagStates state machine. The text node under it
        /// keeps whatever value it was last given.
        /// </summary>
        public void multiplierFlagStates_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates flag_hide");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            });
        }

        public void multiplierFlagStates_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates flag_hide");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
                });
            }
            else
            {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// piggy_static and piggy_idle go to the same piggyAnim state machine, which is a separate
        /// node from the open button.
        /// </summary>
        public void piggyAnim_piggy_static()
        {
            Log.Info("Sending event piggyAnim piggy_static");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static"));
            });
        }

        public void piggyAnim_piggy_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event piggyAnim piggy_static");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static"));
                });
            }
            else
            {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static"));
            }
        }

        /// <summary>
        /// This sends "piggy_idle" to piggyAnim. The async variant only queues the send, so a
        /// following call on the same thread can run before the animation state changes.
        /// </summary>
        public void piggyAnim_piggy_idle()
        {
            Log.Info("Sending event piggyAnim piggy_idle");
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle"));
            });
        }

        public void piggyAnim_piggy_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event piggyAnim piggy_idle");                
                ContextMarshaller.Marshal(this.Game, () => 
                {
                    _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle"));
                });
            }
            else
            {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle"));
            }
        }

        /// <summary>
        /// The event is raised from OnopenBtnClicked, which is attached to the open button's
        /// Clicked event. Subscribers run in whatever context the button raises Clicked; no
        /// marshalling is added here.
        /// </summary>
        public event Action openBtnClicked;

        /// <summary>
        /// The method logs and then raises openBtnClicked when it has subscribers. A subclass
        /// overriding it suppresses the event unless it calls base.
        /// </summary>
        protected virtual void OnopenBtnClicked()
        {
            Log.Info("openBtnClicked");
            if (openBtnClicked != null)
            {
                this.openBtnClicked();
            }
        }


        /// <summary>
        /// The null check covers a construction that threw before _openBtn was assigned.
        /// Unsubscribing before base.Dispose stops further clicks from reaching this instance once
        /// it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;

            base.Dispose(disposing);
        }   
    }
}
