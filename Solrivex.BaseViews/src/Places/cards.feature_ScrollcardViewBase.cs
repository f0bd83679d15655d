/*
 * Wraps a scene subtree passed in as root so it can be driven as one view. The constructor
 * attaches root as a child, finds five nodes under it with BfSearch and fails with
 * ViewVerificationException if any is missing. Clicks on the two found buttons are forwarded to
 * the public banner events. Pairs of methods send fixed string events to the state machine of the
 * place_states node, either through ContextMarshaller or directly. Dispose removes the click
 * subscriptions.
 */
using Pulse.Events;
using System;
using Pulse.Scene;
using MetroLog;
using Pulse.Components;
using Pulse.Utils;
using Pulse.Input;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Places
{
    /// <summary>
    /// Derived views reach the found nodes through the protected fields and can override the two
    /// click handlers.
    /// </summary>
    public class PlacesRoom_placesfeature_placeViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance, named after the class's simple type name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(PlacesRoom_placesfeature_placeViewBase).Name);

        /// <summary>
        /// Raised by Onbanner_1_btnClicked each time banner_1_btn reports Clicked; subscribers
        /// receive no arguments.
        /// </summary>
        public event Action banner_1_btnClicked;
        public event Action banner_0_btnClicked;
        /// <summary>
        /// Holds the constructor's root node; every node field below is found under it.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get { return _root; } }
        protected Node _place_states;
        public Node Place_states { get { return _place_states; } }
        protected ButtonNode _banner_1_btn;
        public ButtonNode Banner_1_btn { get { return _banner_1_btn; } }
        protected ButtonNode _banner_0_btn;
        public ButtonNode Banner_0_btn { get { return _banner_0_btn; } }
        protected Node _place_0;
        public Node Place_0 { get { return _place_0; } }
        protected Node _place_1;
        public Node Place_1 { get { return _place_1; } }



        /// <summary>
        /// The base node takes root's Game and ContentManager, and BoundingRect is copied so the
        /// wrapper covers the same area as root. Root is added as a child before lookup, so if
        /// InitializeComponent throws, the exception leaves the constructor after root is already
        /// attached.
        /// </summary>
        public PlacesRoom_placesfeature_placeViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// place_states is searched from root, and the other four only inside place_states, so a
        /// match elsewhere under root is never used. Both click handlers are attached only after
        /// all five lookups succeed, so a throw leaves no subscription.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _place_states = _root.BfSearch<Node>("place_states");
            if (_place_states == null)
                throw new ViewVerificationException("Can not find field _place_states");
            _banner_1_btn = _place_states.BfSearch<ButtonNode>("banner_1_btn");
            if (_banner_1_btn == null)
                throw new ViewVerificationException("Can not find field _banner_1_btn");
            _banner_0_btn = _place_states.BfSearch<ButtonNode>("banner_0_btn");
            if (_banner_0_btn == null)
                throw new ViewVerificationException("Can not find field _banner_0_btn");
            _place_0 = _place_states.BfSearch<Node>("place_0");
            if (_place_0 == null)
                throw new ViewVerificationException("Can not find field _place_0");
            _place_1 = _place_states.BfSearch<Node>("place_1");
            if (_place_1 == null)
                throw new ViewVerificationException("Can not find field _place_1");





            _banner_1_btn.Clicked += Onbanner_1_btnClicked;
            _banner_0_btn.Clicked += Onbanner_0_btnClicked;
        }

        /// <summary>
        /// Gives the send to MarshalAsync with Game instead of calling SendEvent here; the lambda
        /// reads _place_states when it runs.
        /// </summary>
        public void place_states_banner_1_0_nobtn()
        {
            Log.Info("Sending event place_states banner_1_0_nobtn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_1_0_nobtn")));
        } 
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false, SendEvent
        /// runs on the caller's thread with no log line, so such callers must already be where the
        /// state machine may be touched.
        /// </summary>
        public void place_states_banner_1_0_nobtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event place_states banner_1_0_nobtn");
                Pulse.ContextMarshaller.Marshal(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_1_0_nobtn")));
            }
            else
            {
                _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_1_0_nobtn"));
            }
        }

        /// <summary>
        /// Same pattern with static_nobtn; each string must match an event the place_states state
        /// machine handles.
        /// </summary>
        public void place_states_static_nobtn()
        {
            Log.Info("Sending event place_states static_nobtn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("static_nobtn")));
        } 
        public void place_states_static_nobtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event place_states static_nobtn");
                Pulse.ContextMarshaller.Marshal(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("static_nobtn")));
            }
            else
            {
                _place_states.StateMachine.SendEvent(new ParamEvent<string>("static_nobtn"));
            }
        }

        /// <summary>
        /// Sends banner_1_0, the variant without the _nobtn suffix.
        /// </summary>
        public void place_states_banner_1_0()
        {
            Log.Info("Sending event place_states banner_1_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_1_0")));
        } 
        public void place_states_banner_1_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event place_states banner_1_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_1_0")));
            }
            else
            {
                _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_1_0"));
            }
        }

        public void place_states_banner_0_1_nobtn()
        {
            Log.Info("Sending event place_states banner_0_1_nobtn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_0_1_nobtn")));
        } 
        public void place_states_banner_0_1_nobtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event place_states banner_0_1_nobtn");
                Pulse.ContextMarshaller.Marshal(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_0_1_nobtn")));
            }
            else
            {
                _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_0_1_nobtn"));
            }
        }

        /// <summary>
        /// Sends banner_0_1; paired below with a synchronous form.
        /// </summary>
        public void place_states_banner_0_1()
        {
            Log.Info("Sending event place_states banner_0_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_0_1")));
        } 
        public void place_states_banner_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event place_states banner_0_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_0_1")));
            }
            else
            {
                _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_0_1"));
            }
        }

        /// <summary>
        /// Sends static through MarshalAsync.
        /// </summary>
        public void place_states_static()
        {
            Log.Info("Sending event place_states static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("static")));
        } 
        public void place_states_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event place_states static");
                Pulse.ContextMarshaller.Marshal(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("static")));
            }
            else
            {
                _place_states.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }
        /// <summary>
        /// Virtual, so a derived view can act first or suppress the public event by not calling
        /// base. With no subscribers the null-conditional invoke does nothing.
        /// </summary>
        protected virtual void Onbanner_1_btnClicked()
        {
            Log.Info("banner_1_btnClicked");
            banner_1_btnClicked?.Invoke();
        }

        /// <summary>
        /// Called for banner_0_btn clicks; same forwarding rule as the handler above.
        /// </summary>
        protected virtual void Onbanner_0_btnClicked()
        {
            Log.Info("banner_0_btnClicked");
            banner_0_btnClicked?.Invoke();
        }
						
        /// <summary>
        /// Detaches both click handlers before base disposal, so the buttons stop calling into this
        /// view. The null checks cover fields left unassigned when InitializeComponent threw
        /// partway.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_banner_1_btn != null) _banner_1_btn.Clicked -= Onbanner_1_btnClicked;if (_banner_0_btn != null) _banner_0_btn.Clicked -= Onbanner_0_btnClicked;
            base.Dispose(disposing);
        }
    }
}
