/*
 * Wraps a scene subtree without resolving any child node. The constructor copies the root's
 * bounds, adds the root as a child and stores it as SceneRoot, so no lookup can fail here. The
 * class exposes no other nodes and sends no events.
 */
using System.Diagnostics.CodeAnalysis;

using Newtonsoft.Json.Linq;
using Autofac;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public class ValdariaItemsvaldaria_draws_endlessOfferViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaItemsvaldaria_draws_endlessOfferViewBase");
        protected Node _root;
        
        public Node SceneRoot { get { return _root; } }
        
        /// <summary>
        /// root must not be null, since its Game and ContentManager are read in the base call.
        /// </summary>
        public ValdariaItemsvaldaria_draws_endlessOfferViewBase(Node root)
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
        /// Only stores the root; with no lookups, any scene shape passes.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
    
        
        }
    }
    
}
