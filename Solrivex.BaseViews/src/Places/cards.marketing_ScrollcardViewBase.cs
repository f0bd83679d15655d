/*
 * Presents a scene subtree given as root as a single view node. On construction it adds root as a
 * child and resolves five nodes with BfSearch, throwing ViewVerificationException when one is
 * absent. The two resolved buttons' Clicked events are relayed to public banner events. Paired
 * methods push fixed string events into the place_states node's state machine, through
 * ContextMarshaller or by a direct call, and Dispose detaches the click relays.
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
    /// Subclasses use the protected node fields and may override the click handlers.
    /// </summary>
    public class PlacesRoom_placesmarketing_placeViewBase : Node
    {
        /// <summary>
        /// Static logger for all instances, named with the type's simple name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(PlacesRoom_placesmarketing_placeViewBase).Name);

        /// <summary>
        /// Fired from Onbanner_1_btnClicked whenever banner_1_btn raises Clicked; no arguments.
        /// </summary>
        public event Action banner_1_btnClicked;
        public event Action banner_0_btnClicked;
        /// <summary>
        /// Root passed to the constructor; the search for each other node starts beneath it.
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
        /// Root's Game and ContentManager go to the base node, and its BoundingRect is copied to
        /// match. AddChild runs before the lookups, so a failed lookup throws out of the
        /// constructor with root already a child.
        /// </summary>
        public PlacesRoom_placesmarketing_placeViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Only place_states is looked up from root; the buttons and place nodes are searched
        /// inside place_states alone. Clicked subscriptions are made after all five checks pass, so
        /// a missing node leaves no handler attached.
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
        /// Passes the send to MarshalAsync with Game rather than calling SendEvent directly;
        /// _place_states is read when the lambda runs.
        /// </summary>
        public void place_states_banner_1_0_nobtn()
        {
            Log.Info("Sending event place_states banner_1_0_nobtn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _place_states.StateMachine.SendEvent(new ParamEvent<string>("banner_1_0_nobtn")));
        } 
        /// <summary>
        /// marshal true routes the send through ContextMarshaller.Marshal. marshal false calls
        /// SendEvent straight away on the calling thread and logs nothing, so it fits only callers
        /// already in the state machine's context.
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
        /// Sends static_nobtn the same way; the string has to match an event place_states handles.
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
        /// Sends banner_1_0, without the _nobtn suffix.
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
        /// Sends banner_0_1 asynchronously through the marshaller.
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
        /// Sends static via MarshalAsync; its Sync form follows.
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
        /// A derived view may override this to run code first or to withhold the public event by
        /// skipping base. The null-conditional invoke is a no-op when nothing is subscribed.
        /// </summary>
        protected virtual void Onbanner_1_btnClicked()
        {
            Log.Info("banner_1_btnClicked");
            banner_1_btnClicked?.Invoke();
        }

        /// <summary>
        /// Handles banner_0_btn clicks with the same forwarding rule.
        /// </summary>
        protected virtual void Onbanner_0_btnClicked()
        {
            Log.Info("banner_0_btnClicked");
            banner_0_btnClicked?.Invoke();
        }
						
        /// <summary>
        /// Unhooks both click handlers before the base disposes, so the buttons no longer call this
        /// view. The null checks matter when a lookup threw before a button field was set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_banner_1_btn != null) _banner_1_btn.Clicked -= Onbanner_1_btnClicked;if (_banner_0_btn != null) _banner_0_btn.Clicked -= Onbanner_0_btnClicked;
            base.Dispose(disposing);
        }
    }
}
