/*
 * Wraps a popup scene subtree that holds one BitmapTextNode named Text, found by name while the
 * constructor runs and exposed through the Text property.
 */
using Pulse;
using Pulse.Events;

using MetroLog;
using Solrivex;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsProfileEntityDateViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileEntityDateViewBase");
    
        protected Pulse.Scene.Node _root;

        protected Pulse.Scene.BitmapTextNode _text;

        public Pulse.Scene.Node SceneRoot => _root;
    
        public Pulse.Scene.BitmapTextNode Text => _text;
    
        /// <summary>
        /// root's BoundingRect is copied and root is added as a child before the lookup runs.
        /// </summary>
        public PopupsProfileEntityDateViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// If no node named Text is found, a ViewVerificationException escapes the constructor;
        /// there are no events to attach or detach.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _text = _root.BfSearch<Pulse.Scene.BitmapTextNode>("Text");
            if (_text == null)
                throw new ViewVerificationException("Can not find field _text");
    
        }
        
    }
    
}
