/*
 * Wraps a loaded scene node as a popup view: the constructor adds the given root as a child,
 * copies its bounds, finds a Modes node and, under it, a share check box, a prize text and a
 * collect button, and throws ViewVerificationException if any is missing. Callers drive the popup
 * by sending named string events to those nodes' state machines, either through ContextMarshaller
 * with Game or directly. Clicks travel from each child's Clicked event into a virtual handler that
 * logs and re-raises them as this class's public events. Dispose detaches those handlers before
 * base disposal.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Gge = Pulse.Components;
using Solrivex.Common.View;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public class CIVPopupsPopupMapCompletionViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor, also exposed as SceneRoot; only the Modes lookup
        /// searches from it.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Parent for the remaining lookups: ShareChb, prizeTxt and collectBtn are searched under
        /// this node, not under _root, so they must sit inside the Modes subtree.
        /// </summary>
        protected Node _modes;

        protected CheckBoxNode _shareChb;

        protected BitmapTextNode _prizeTxt;

        protected ButtonNode _collectBtn;

        public Node SceneRoot
        {
            get => this._root;
        }
    
        public Node Modes
        {
            get => this._modes;
        }
    
        public CheckBoxNode ShareChb
        {
            get => this._shareChb;
        }
    
        public BitmapTextNode PrizeTxt
        {
            get => this._prizeTxt;
        }
    
        public ButtonNode CollectBtn
        {
            get => this._collectBtn;
        }
    
        /// <summary>
        /// Raised by OnShareChbClicked; with no subscriber a click is only logged.
        /// </summary>
        public event Action ShareChbClicked;

        public event Action collectBtnClicked;


        /// <summary>
        /// A null root throws at once, because its Game and ContentManager are read for the base
        /// call. Bounds are copied before root is attached, and InitializeComponent runs last, so a
        /// missing child makes construction throw.
        /// </summary>
        public CIVPopupsPopupMapCompletionViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor", null);
            
            base.BoundingRect = root.BoundingRect;

            base.AddChild(root);
                    
            this.InitializeComponent(root);

        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);

            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup is checked right after it runs, so the first missing node throws with that
        /// field's name and later lookups are skipped. Clicked handlers are attached only after all
        /// four lookups succeed, so every constructed view has non-null fields and both handlers
        /// wired.
        /// </summary>
        void InitializeComponent(Node root)
        {
            this._root = root;

            _modes = _root.BfSearch<Node>("Modes");
            
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");

            _prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
            
            if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");

            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
            
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");


            this._shareChb.Clicked += OnShareChbClicked;
            this._collectBtn.Clicked += OncollectBtnClicked;
            return;
        }

        /// <summary>
        /// Hands the hide event to ContextMarshaller.MarshalAsync with Game instead of calling
        /// SendEvent here; the lambda reads _modes only when the marshaller runs it.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide", null);

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            
            return;
        }
        
        /// <summary>
        /// With marshal true the event goes through ContextMarshaller.Marshal; with false SendEvent
        /// is called directly on the calling thread and nothing is logged.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide", null);

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
            return;
        }
        
        public void Modes_show()
        {
            Log.Info("Sending event Modes show", null);

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            
            return;
        }
        
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show", null);

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
            return;
        }
        
        /// <summary>
        /// Every remaining method pair follows the same pattern, sending the string in its name to
        /// one node's state machine; this pair sends up to the check box.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up", null);

            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            
            return;
        }
        
        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up", null);

                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            return;
        }
        
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide", null);

            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            
            return;
        }
        
        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide", null);

                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
            return;
        }
        
        /// <summary>
        /// The collect button gets four event strings in this class: hover, up, play and stop.
        /// </summary>
        public void collectBtn_hover()
        {
            Log.Info("Sending event collectBtn hover", null);

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            
            return;
        }
        
        public void collectBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn hover", null);

                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
            return;
        }
        
        public void collectBtn_up()
        {
            Log.Info("Sending event collectBtn up", null);

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            
            return;
        }
        
        public void collectBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn up", null);

                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            return;
        }
        
        public void collectBtn_play()
        {
            Log.Info("Sending event collectBtn play", null);

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            
            return;
        }
        
        public void collectBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn play", null);

                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
            return;
        }
        
        public void collectBtn_stop()
        {
            Log.Info("Sending event collectBtn stop", null);

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            
            return;
        }
        
        public void collectBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn stop", null);

                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
            return;
        }
        
        /// <summary>
        /// Protected virtual: an override that skips base stops ShareChbClicked from being raised.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked", null);

            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        /// <summary>
        /// Same as OnShareChbClicked, but for the collect button and collectBtnClicked.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked", null);

            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }
               

        /// <summary>
        /// Removing the handlers drops the references that the child nodes' Clicked events hold to
        /// this view. The null checks let Dispose run even when a field was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose", null);
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;

            base.Dispose(disposing);
        }
        /// <summary>
        /// Static, so all instances share one logger; C# initializes it before first use even
        /// though it is declared after the constructor that logs.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CIVPopupsPopupMapCompletionViewBase>();
    }
}
