/*
 * Wraps a scene subtree whose only required element is a text node named draws. The constructor
 * copies the root's bounds, adds the root as a child and searches from it for draws, throwing
 * ViewVerificationException if draws is absent. The node is exposed through Draws, and the class
 * sends no state machine events.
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
    public class ValdariaItemsvaldaria_draws_booster_pageViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaItemsvaldaria_draws_booster_pageViewBase");
        protected Node _root;
        protected BitmapTextNode _draws;
        
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Draws { get { return _draws; } }
        
        public ValdariaItemsvaldaria_draws_booster_pageViewBase(Node root)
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
        /// The search starts at the root itself rather than at a nested container, so no
        /// intermediate node name has to match.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
    
            _draws = _root.BfSearch<BitmapTextNode>("draws");
    
            if(_draws == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _draws");
        
        }
    }
    
}
