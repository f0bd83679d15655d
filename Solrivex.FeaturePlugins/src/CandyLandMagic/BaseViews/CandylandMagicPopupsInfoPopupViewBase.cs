/*
 * Wraps the scene node tree of an info popup with paging buttons. The constructor adopts the given
 * root as a child, then finds the Modes node and, beneath it, the back, next and closeBtn buttons
 * and the page_top and page nodes; if any is missing it throws ViewVerificationException. Each
 * button's Clicked event goes through a virtual handler that logs and raises this class's matching
 * parameterless event. The remaining public methods send named string events to the state machine
 * of Modes or of one button, in a queued form through ContextMarshaller.MarshalAsync and in a
 * _Sync form, and Dispose detaches the click handlers the constructor attached.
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
    public class CandylandMagicPopupsInfoPopupViewBase : Node
    {
        /// <summary>
        /// Static, so every instance shares it, and each log line from this class carries this
        /// name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsInfoPopupViewBase");
        
        /// <summary>
        /// All seven node fields are assigned only in InitializeComponent. Each is non-null once
        /// the constructor returns, because a missing node aborts construction.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _back;
        protected ButtonNode _next;
        protected ButtonNode _closeBtn;
        protected Node _page_top;
        protected Node _page;

        /// <summary>
        /// Returns the same node that was passed to the constructor, which is also this node's
        /// child.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public ButtonNode Back
        {
            get { return _back; }
        }

        public ButtonNode Next
        {
            get { return _next; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public Node Page_top
        {
            get { return _page_top; }
        }

        public Node Page
        {
            get { return _page; }
        }

        /// <summary>
        /// Raised with no arguments after the matching button's Clicked fires, by way of the
        /// virtual On...Clicked handlers. A subclass that overrides one of those handlers without
        /// calling base stops its event from being raised.
        /// </summary>
        public event Action backClicked;
        public event Action nextClicked;
        public event Action closeBtnClicked;

        /// <summary>
        /// root must not be null, since Game and ContentManager are read from it before the body
        /// runs. The root is added as a child before the lookups, so a ViewVerificationException
        /// from InitializeComponent leaves it already attached.
        /// </summary>
        public CandylandMagicPopupsInfoPopupViewBase(Node root)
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
        /// Every lookup after the first starts at Modes rather than at root, so the buttons and
        /// page nodes must sit beneath the node named "Modes". The checks run in field order and
        /// throw on the first missing name, leaving later fields null. Click handlers are attached
        /// only after all six lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _page_top = _modes.BfSearch<Node>("page_top");
            if (_page_top == null) throw new ViewVerificationException("Can not find field _page_top");
            _page = _modes.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");
            
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
            _closeBtn.Clicked += OncloseBtnClicked;

        }

        /// <summary>
        /// The send is handed to ContextMarshaller.MarshalAsync along with Game. Its returned value
        /// is neither awaited nor kept, so this method gives the caller no sign of completion.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
            );
            }

        /// <summary>
        /// With marshal true (the default), the call is logged and the send goes through
        /// ContextMarshaller.Marshal. With false, the event goes straight to the state machine on
        /// the calling thread and nothing is logged; for example, Modes_show_Sync(false) sends
        /// "show" with no log line.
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

        /// <summary>
        /// Same shape as Modes_show but sends "default"; the _Sync form below mirrors
        /// Modes_show_Sync.
        /// </summary>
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
        /// The back methods target _back's own state machine rather than Modes, with the events
        /// "up", "dis", "sound_play" and "sound_stop". Each event has a queued form and a _Sync
        /// form built like the Modes pair.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"))
            );
            }

        public void back_up_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event back up");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            else
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));}

        public void back_dis()
        {
            Log.Info("Sending event back dis");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"))
            );
            }

        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event back dis");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            else
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));}

        public void back_sound_play()
        {
            Log.Info("Sending event back sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
            );
            }

        public void back_sound_play_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event back sound_play");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            else
                _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));}

        public void back_sound_stop()
        {
            Log.Info("Sending event back sound_stop");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
            );
            }

        public void back_sound_stop_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event back sound_stop");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            else
                _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));}

        /// <summary>
        /// The next button accepts the same four events as back, declared here in a different
        /// order.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"))
            );
            }

        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event next dis");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            else
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));}

        public void next_up()
        {
            Log.Info("Sending event next up");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"))
            );
            }

        public void next_up_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event next up");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            else
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));}

        public void next_sound_play()
        {
            Log.Info("Sending event next sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
            );
            }

        public void next_sound_play_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event next sound_play");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            else
                _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));}

        public void next_sound_stop()
        {
            Log.Info("Sending event next sound_stop");
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
            );
            }

        public void next_sound_stop_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event next sound_stop");
            }
            
            if (marshal == true)
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            else
                _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));}

        /// <summary>
        /// closeBtn has only the two sound events; this class has no up or dis methods for it.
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

        /// <summary>
        /// Runs when _back's Clicked fires. It logs, then raises backClicked only if it has
        /// subscribers, so a click with none is just logged.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
    
            if (backClicked != null)
            {
                backClicked();
            }
        }

        /// <summary>
        /// Same flow as OnbackClicked, for _next and nextClicked.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
    
            if (nextClicked != null)
            {
                nextClicked();
            }
        }

        /// <summary>
        /// Same flow as OnbackClicked, for _closeBtn and closeBtnClicked.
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
        /// Removes the three click handlers so the buttons' Clicked events no longer hold delegates
        /// pointing at this view, then defers to base. The null checks let this run for any field
        /// that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
