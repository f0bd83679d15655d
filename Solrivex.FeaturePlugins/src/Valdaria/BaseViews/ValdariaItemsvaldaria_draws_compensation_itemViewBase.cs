/*
 * Wraps a scene subtree that must contain a text node named draws. The constructor copies the
 * root's bounds, attaches the root as a child and searches it for draws, throwing
 * ViewVerificationException when draws is not found. Draws exposes that node; there are no
 * event-sending methods.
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
    public class ValdariaItemsvaldaria_draws_compensation_itemViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaItemsvaldaria_draws_compensation_itemViewBase");
        protected Node _root;
        protected BitmapTextNode _draws;
        
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Draws { get { return _draws; } }
        
        public ValdariaItemsvaldaria_draws_compensation_itemViewBase(Node root)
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
        /// draws is looked up starting at the root, so only its own name has to match.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
    
            _draws = _root.BfSearch<BitmapTextNode>("draws");
    
            if(_draws == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _draws");
        
        }
    }
    
}
