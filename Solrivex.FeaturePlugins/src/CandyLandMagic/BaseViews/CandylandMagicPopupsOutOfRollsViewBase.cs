/*
 * Wraps the node tree of an out-of-rolls popup. The constructor adopts the given root as a child,
 * finds Modes, then closeBtn, prizeTxt and buyBtn beneath it and priceTxt beneath buyBtn, and
 * throws ViewVerificationException on the first missing node. Clicks on closeBtn and buyBtn pass
 * through virtual handlers that log and raise closeBtnClicked or buyBtnClicked. The other public
 * methods send named string events to the state machine of Modes or of a button, through
 * ContextMarshaller.MarshalAsync or through a _Sync form, and Dispose detaches the two click
 * handlers.
 */
using System;
using System.Collections.Concurrent;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicPopupsOutOfRollsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsOutOfRollsViewBase");
        
        /// <summary>
        /// Assigned only in InitializeComponent and non-null once the constructor returns. The two
        /// BitmapTextNode fields are only exposed through properties; this class never writes text
        /// to them.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _prizeTxt;
        protected ButtonNode _buyBtn;
        protected BitmapTextNode _priceTxt;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public BitmapTextNode PrizeTxt
        {
            get { return _prizeTxt; }
        }

        public ButtonNode BuyBtn
        {
            get { return _buyBtn; }
        }

        public BitmapTextNode PriceTxt
        {
            get { return _priceTxt; }
        }

        public event Action closeBtnClicked;
        public event Action buyBtnClicked;

        /// <summary>
        /// root must be non-null, since Game and ContentManager are read from it first. It is added
        /// as a child before the lookups, so a failed lookup leaves it attached.
        /// </summary>
        public CandylandMagicPopupsOutOfRollsViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Unlike the other nodes, priceTxt is searched for under buyBtn rather than Modes, so it
        /// has to sit inside the buy button's subtree; a priceTxt elsewhere under Modes fails
        /// verification. Handlers are attached only after all five lookups pass.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
            
            _closeBtn.Clicked += OncloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;

        }

        /// <summary>
        /// Handed to ContextMarshaller.MarshalAsync along with Game. The returned value is neither
        /// awaited nor kept, so no completion is reported to the caller.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
            );
            }

        /// <summary>
        /// marshal true logs and sends through ContextMarshaller.Marshal; marshal false sends
        /// "show" directly on the calling thread with no log line. Modes_default and its _Sync form
        /// follow the same shape with "default".
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event Modes show");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));}

        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))
            );
            }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event Modes default");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));}

        /// <summary>
        /// closeBtn and buyBtn each accept only the "sound_play" and "sound_stop" events here, in
        /// the same queued and _Sync pairs.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
            );
            }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event closeBtn sound_play");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            else
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));}

        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
            );
            }

        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event closeBtn sound_stop");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            else
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));}

        public void buyBtn_sound_play()
        {
            Log.Info("Sending event buyBtn sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
            );
            }

        public void buyBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event buyBtn sound_play");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            else
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));}

        public void buyBtn_sound_stop()
        {
            Log.Info("Sending event buyBtn sound_stop");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
            );
            }

        public void buyBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event buyBtn sound_stop");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            else
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));}

        /// <summary>
        /// Raises closeBtnClicked only when it has subscribers; with none, the click is just
        /// logged. An override that skips base stops the event from being raised.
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
        /// Same flow as OncloseBtnClicked, for buyBtn's Clicked and buyBtnClicked.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
    
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

        /// <summary>
        /// Unhooks both click handlers so the buttons stop holding delegates to this view, then
        /// defers to base disposal; the null checks cover any field that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            base.Dispose(disposing);
        }
    }
}
