/*
 * Presents a loaded coin animation subtree as a view node. The constructor attaches the root,
 * finds main and then the start and end nodes under it, and throws ViewVerificationException if
 * one is missing. Root_anim and Root_default send the string events anim and default to the root's
 * state machine through ContextMarshaller.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class coins4ViewBase : Node
    {
        // nodes:
        protected Node                  _root;
        protected Node                  _main;
        protected Node                  _end;
        protected Node                  _start;

        private static readonly ILogger Log = 
            LogManagerFactory.DefaultLogManager.GetLogger("coins4ViewBase");

        // constructor:
        public coins4ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;

            this.AddChild(root);
            this.InitializeComponent(root);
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
        /// _end and _start are searched from _main, so _main has to be resolved before them.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _main = _root.BfSearch<Node>("main");
            if (_main == null)
            {
                throw new ViewVerificationException("Can not find field _main");
            }

            _end = _main.BfSearch<Node>("end");
            if (_end == null)
            {
                throw new ViewVerificationException("Can not find field _end");
            }

            _start = _main.BfSearch<Node>("start");
            if (_start == null)
            {
                throw new ViewVerificationException("Can not find field _start");
            }

        }
        
        #region Views methods

        public void Root_anim()
        {
            Log.Info("Sending event Root anim");

            // The SendEvent call goes through ContextMarshaller.MarshalAsync with this.Game
            // instead of running inline.
            ContextMarshaller.MarshalAsync(this.Game, () => this._root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        public void Root_default()
        {
            Log.Info("Sending event Root default");

            ContextMarshaller.MarshalAsync(this.Game, () => this._root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        #endregion// Views methods
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            base.Dispose(disposing);
        }

    }// coins4ViewBase
}
