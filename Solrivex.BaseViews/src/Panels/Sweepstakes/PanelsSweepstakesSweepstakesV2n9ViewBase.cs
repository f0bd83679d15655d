/*
 * Hosts a scene node and binds its progress bar called valueProgress, failing fast if the layout
 * lacks it. The root's bounds are copied onto the host before the root is attached and searched.
 * OnInitialize and OnDeinitialize add only trace logging around the base lifecycle.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Sweepstakes
{
    public class PanelsSweepstakesSweepstakesV2n9ViewBase :Node
    {
        
        
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsSweepstakesSweepstakesV2n9ViewBase");
        
        protected Node _root;
        protected ProgressBarNode _valueProgress;
        
        public Node SceneRoot
        {
            get
            {
                return this._root;
            }
        }
        
        public ProgressBarNode ValueProgress
        {
            get
            {
                return this._valueProgress;
            }
        }
        
        public PanelsSweepstakesSweepstakesV2n9ViewBase(Node root) : 
                base(root.Game, root.ContentManager)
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
        /// Stores root first so that SceneRoot is set, then runs a breadth-first lookup; a null
        /// result throws ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._valueProgress = this._root.BfSearch<ProgressBarNode>("valueProgress");
            if ((this._valueProgress == null))
            {
                throw new ViewVerificationException("Can not find field _valueProgress");
            }
        }
    }
}
