/*
 * Wraps a scene subtree that must hold a text node named draws. The constructor copies the root's
 * bounds, adds the root as a child, then searches from the root for draws and throws
 * ViewVerificationException if it is missing. Callers reach the node through Draws; no state
 * machine events are sent.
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
    public class ValdariaItemsvaldaria_draws_gWheels_itemViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaItemsvaldaria_draws_gWheels_itemViewBase");
        protected Node _root;
        protected BitmapTextNode _draws;
        
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Draws { get { return _draws; } }
        
        public ValdariaItemsvaldaria_draws_gWheels_itemViewBase(Node root)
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
        /// The search begins at the root itself, so draws needs no particular parent node.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
    
            _draws = _root.BfSearch<BitmapTextNode>("draws");
    
            if(_draws == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _draws");
        
        }
    }
    
}
