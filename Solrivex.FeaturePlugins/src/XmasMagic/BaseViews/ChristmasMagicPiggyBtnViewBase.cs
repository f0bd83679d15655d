/*
 * Wraps a loaded scene node tree as a view with named parts and commands. The constructor adopts
 * the given root as its child, copies its bounds, then finds a fixed set of named descendants by
 * breadth-first search, throwing ViewVerificationException at the first one missing. Each command
 * method sends one string event to the state machine of one of those nodes, either through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly when a _Sync
 * variant is called with marshal false. Clicks on the open button are relayed to the
 * openBtnClicked event, and Dispose detaches that handler.
 */
#pragma warning disable 1591
using System;
using System.Diagnostics;

using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;

using Color = Pulse.Color;
using Point = Pulse.Point;
using Rectangle = Pulse.Rectangle;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    /// <summary>
    /// Subclasses reach the found nodes through the protected fields and can override
    /// OnopenBtnClicked to change click handling.
    /// </summary>
    public class ChristmasMagicPiggyBtnViewBase : Node
    {        
        /// <summary>
        /// A single logger shared by all instances, under the class name; lifecycle steps log at
        /// Trace level, and sent events and clicks log at Info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicPiggyBtnViewBase");

        /// <summary>
        /// Set only in InitializeComponent; none of these fields is reassigned afterwards, so after
        /// a successful constructor every one is non-null.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Parent for the later searches for openBtn, maxedOutStates, multiplierFlagStates and
        /// piggyAnim, so all four must lie inside the Modes subtree.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _openBtn;
        /// <summary>
        /// Searched from _openBtn rather than _modes, so the sale badge must be a descendant of the
        /// button node.
        /// </summary>
        protected Node _saleBadgeStates;
        protected Node _maxedOutStates;
        protected Node _multiplierFlagStates;
        /// <summary>
        /// Searched from _multiplierFlagStates, so the text must sit inside that node; no method
        /// here writes it, so callers set it through MultiplierFlagText.
        /// </summary>
        protected BitmapTextNode _multiplierFlagText;
        protected Node _piggyAnim;
        
        /// <summary>
        /// The getters return the fields directly; a completed constructor guarantees each is
        /// non-null, because any failed lookup throws before the object exists.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; } 
        }
        
        public Node Modes
        {
            get { return _modes; } 
        }
        
        public ButtonNode OpenBtn
        {
            get { return _openBtn; } 
        }
        
        public Node SaleBadgeStates
        {
            get { return _saleBadgeStates; } 
        }
        
        public Node MaxedOutStates
        {
            get { return _maxedOutStates; } 
        }
        
        public Node MultiplierFlagStates
        {
            get { return _multiplierFlagStates; } 
        }
        
        public BitmapTextNode MultiplierFlagText
        {
            get { return _multiplierFlagText; } 
        }
        
        public Node PiggyAnim
        {
            get { return _piggyAnim; } 
        }        

        /// <summary>
        /// Raised by OnopenBtnClicked on whatever thread the button's Clicked fires; with no
        /// subscribers a click is only logged.
        /// </summary>
        public event Action openBtnClicked;  
        

        /// <summary>
        /// root is dereferenced at once for Game and ContentManager, so a null root fails before
        /// anything else runs.
        /// </summary>
        public ChristmasMagicPiggyBtnViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the bounds makes this wrapper cover the same area as the scene it holds.
            this.BoundingRect = root.BoundingRect;
            // root is added before the lookups, so if InitializeComponent throws, root has already
            // been attached to this node.
            this.AddChild(root);
            
            // The searches start from root itself, not from this wrapper.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and defers to the base class; no lookups or subscriptions happen here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only logs and defers to the base class; the click handler is removed in Dispose, not
        /// here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Order matters: each search starts from a node found by an earlier step, e.g.
        /// multiplierFlagText is looked up inside _multiplierFlagStates, so that field must be
        /// assigned and checked first. The first missing name throws, leaving every later field
        /// null, and the Clicked handler is attached only after all seven lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node >("Modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException (@"Can not find field _modes");
            _openBtn = _modes.BfSearch<ButtonNode >("openBtn");
            if (_openBtn == null) throw new Solrivex.Common.View.ViewVerificationException (@"Can not find field _openBtn");
            _saleBadgeStates = _openBtn.BfSearch<Node >("saleBadgeStates");
            if (_saleBadgeStates == null) throw new Solrivex.Common.View.ViewVerificationException (@"Can not find field _saleBadgeStates");
            _maxedOutStates = _modes.BfSearch<Node >("maxedOutStates");
            if (_maxedOutStates == null) throw new Solrivex.Common.View.ViewVerificationException (@"Can not find field _maxedOutStates");
            _multiplierFlagStates = _modes.BfSearch<Node >("multiplierFlagStates");
            if (_multiplierFlagStates == null) throw new Solrivex.Common.View.ViewVerificationException (@"Can not find field _multiplierFlagStates");
            _multiplierFlagText = _multiplierFlagStates.BfSearch<BitmapTextNode >("multiplierFlagText");
            if (_multiplierFlagText == null) throw new Solrivex.Common.View.ViewVerificationException (@"Can not find field _multiplierFlagText");
            _piggyAnim = _modes.BfSearch<Node >("piggyAnim");
            if (_piggyAnim == null) throw new Solrivex.Common.View.ViewVerificationException (@"Can not find field _piggyAnim");
            _openBtn.Clicked += OnopenBtnClicked;
        }
        
        /// <summary>
        /// Logs, then hands a closure to MarshalAsync with the Game; the closure reads _modes when
        /// it runs, not when this method is called.
        /// </summary>
        public void Modes_show()
        {
            Log.Info ("Sending event Modes show");
            ContextMarshaller.MarshalAsync (Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))); 
        }
        
        /// <summary>
        /// With marshal true it logs and goes through ContextMarshaller.Marshal; with marshal false
        /// it neither logs nor marshals and sends on the calling thread. Every _Sync method below
        /// follows this same pattern.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event Modes show");
                ContextMarshaller.Marshal (Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Same shape as Modes_show, sending the hide event string instead.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info ("Sending event Modes hide");
            ContextMarshaller.MarshalAsync (Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
        }
        
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event Modes hide");
                ContextMarshaller.Marshal (Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// The event string is passed as written; renaming this method would not change what is
        /// sent.
        /// </summary>
        public void openBtn_spund_play()
        {
            Log.Info ("Sending event openBtn spund_play");
            ContextMarshaller.MarshalAsync (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"))); 
        }
        
        public void openBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event openBtn spund_play");
                ContextMarshaller.Marshal (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            } else {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }
        
        /// <summary>
        /// Same pattern on the button's state machine, with its own stop event string.
        /// </summary>
        public void openBtn_spund_stop()
        {
            Log.Info ("Sending event openBtn spund_stop");
            ContextMarshaller.MarshalAsync (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"))); 
        }
        
        public void openBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event openBtn spund_stop");
                ContextMarshaller.Marshal (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            } else {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }
        
        /// <summary>
        /// Targets only the button's state machine; the Modes node is driven separately by
        /// Modes_hide.
        /// </summary>
        public void openBtn_hide_btn()
        {
            Log.Info ("Sending event openBtn hide_btn");
            ContextMarshaller.MarshalAsync (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"))); 
        }
        
        public void openBtn_hide_btn_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event openBtn hide_btn");
                ContextMarshaller.Marshal (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
            } else {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
            }
        }
        
        /// <summary>
        /// Sends the dis string to the button; whether that changes clickability depends on the
        /// scene's state machine, not on this class.
        /// </summary>
        public void openBtn_dis()
        {
            Log.Info ("Sending event openBtn dis");
            ContextMarshaller.MarshalAsync (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))); 
        }
        
        public void openBtn_dis_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event openBtn dis");
                ContextMarshaller.Marshal (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// Sends the up string to the same button state machine as the other openBtn methods.
        /// </summary>
        public void openBtn_up()
        {
            Log.Info ("Sending event openBtn up");
            ContextMarshaller.MarshalAsync (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))); 
        }
        
        public void openBtn_up_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event openBtn up");
                ContextMarshaller.Marshal (Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// The badge node lies under the button, but it has its own state machine, separate from
        /// the button's.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info ("Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync (Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"))); 
        }
        
        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event saleBadgeStates sale_show");
                ContextMarshaller.Marshal (Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
            } else {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            }
        }
        
        /// <summary>
        /// Mirrors saleBadgeStates_sale_show with the hide event string.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info ("Sending event saleBadgeStates sale_hide");
            ContextMarshaller.MarshalAsync (Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"))); 
        }
        
        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event saleBadgeStates sale_hide");
                ContextMarshaller.Marshal (Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
            } else {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            }
        }
        
        /// <summary>
        /// Drives the maxedOutStates node found directly under Modes.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info ("Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.MarshalAsync (Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"))); 
        }
        
        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event maxedOutStates maxedOut_show");
                ContextMarshaller.Marshal (Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
            } else {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }
        
        /// <summary>
        /// Mirrors maxedOutStates_maxedOut_show with the hide event string.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info ("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync (Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"))); 
        }
        
        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event maxedOutStates maxedOut_hide");
                ContextMarshaller.Marshal (Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
            } else {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            }
        }
        
        /// <summary>
        /// Shows or hides the flag through its state machine only; the flag text is left unchanged.
        /// </summary>
        public void multiplierFlagStates_flag_show()
        {
            Log.Info ("Sending event multiplierFlagStates flag_show");
            ContextMarshaller.MarshalAsync (Game, () => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show"))); 
        }
        
        public void multiplierFlagStates_flag_show_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event multiplierFlagStates flag_show");
                ContextMarshaller.Marshal (Game, () => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            } else {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }
        
        /// <summary>
        /// Mirrors multiplierFlagStates_flag_show with the hide event string.
        /// </summary>
        public void multiplierFlagStates_flag_hide()
        {
            Log.Info ("Sending event multiplierFlagStates flag_hide");
            ContextMarshaller.MarshalAsync (Game, () => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"))); 
        }
        
        public void multiplierFlagStates_flag_hide_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event multiplierFlagStates flag_hide");
                ContextMarshaller.Marshal (Game, () => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            } else {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }
        
        /// <summary>
        /// piggyAnim has its own state machine, so these events do not pass through Modes or the
        /// button.
        /// </summary>
        public void piggyAnim_piggy_static()
        {
            Log.Info ("Sending event piggyAnim piggy_static");
            ContextMarshaller.MarshalAsync (Game, () => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static"))); 
        }
        
        public void piggyAnim_piggy_static_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event piggyAnim piggy_static");
                ContextMarshaller.Marshal (Game, () => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static")));
            } else {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static"));
            }
        }
        
        /// <summary>
        /// Same pattern as piggyAnim_piggy_static with the idle event string.
        /// </summary>
        public void piggyAnim_piggy_idle()
        {
            Log.Info ("Sending event piggyAnim piggy_idle");
            ContextMarshaller.MarshalAsync (Game, () => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle"))); 
        }
        
        public void piggyAnim_piggy_idle_Sync(bool marshal = true)
        {
            if (marshal) { 
                Log.Info ("Sending event piggyAnim piggy_idle");
                ContextMarshaller.Marshal (Game, () => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle")));
            } else {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle"));
            }
        }
        
        /// <summary>
        /// Attached to _openBtn.Clicked in InitializeComponent; an override that skips the base
        /// call stops openBtnClicked from being raised.
        /// </summary>
        protected virtual void OnopenBtnClicked()
        {
            Log.Info("openBtnClicked");
            // The null check covers the case of no subscribers, where invoking the delegate would
            // throw.
            if (openBtnClicked != null) { 
                openBtnClicked();
            }
        }

        /// <summary>
        /// Removing the handler drops the button's reference back to this view before the base
        /// class disposes the node tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // _openBtn is null only if it was never assigned, so the check keeps Dispose from
            // throwing in that case.
            if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;

            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 1591
