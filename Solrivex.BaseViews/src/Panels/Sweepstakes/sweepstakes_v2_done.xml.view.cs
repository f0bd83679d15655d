/*
 * Wraps a loaded scene subtree in a Node. The constructor copies the subtree's Game,
 * ContentManager and bounds, adds the subtree as a child and keeps it as SceneRoot. The lifecycle
 * overrides only trace and then call the base.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Sweepstakes
{
    public class PanelsSweepstakesSweepstakesV2doneViewBase : Node
    {

        protected Node _root;

        public Node SceneRoot { get => _root; }


        /// <summary>
        /// A null root throws NullReferenceException while the base-call arguments are evaluated,
        /// so it fails before anything is logged.
        /// </summary>
        public PanelsSweepstakesSweepstakesV2doneViewBase( Node root ) : base( root.Game, root.ContentManager ) {

            Log.Trace( "Constructor" );
            BoundingRect = root.BoundingRect;
            AddChild( root );
            InitializeComponent( root );
        }


        protected override void OnInitialize() {

            Log.Trace( "OnInitialize" );
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {

            Log.Trace( "OnDeinitialize" );
            base.OnDeinitialize();
        }


        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( "PanelsSweepstakesSweepstakesV2doneViewBase" );

        private void InitializeComponent( Node root ) {

            _root = root;
        }

    }
}
