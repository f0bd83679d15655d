/*
 * Wraps a loaded scene subtree in a Node and exposes its progress bar. The constructor takes Game,
 * ContentManager and bounds from the subtree, adds the subtree as a child, and then looks up the
 * bar. The lifecycle overrides only trace and call the base.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Sweepstakes
{
    public class PanelsSweepstakesSweepstakesV2n6ViewBase : Node
    {

        protected Node _root;
        protected ProgressBarNode _valueProgress;

        public Node SceneRoot { get => _root; }
        public ProgressBarNode ValueProgress { get => _valueProgress; }


        public PanelsSweepstakesSweepstakesV2n6ViewBase( Node root ) : base( root.Game, root.ContentManager ) {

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


        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( "PanelsSweepstakesSweepstakesV2n6ViewBase" );

        /// <summary>
        /// The search starts at _root after the subtree has been attached. A subtree lacking a
        /// ProgressBarNode named valueProgress makes construction fail with
        /// ViewVerificationException rather than leave ValueProgress null.
        /// </summary>
        private void InitializeComponent( Node root ) {

            _root = root;
            _valueProgress = _root.BfSearch<ProgressBarNode>( "valueProgress" ); if ( _valueProgress == null ) throw new ViewVerificationException( "Can not find field _valueProgress" );
        }

    }
}
