/*
 * Wraps a popup scene subtree in a node and finds four text nodes: formatMinutes, formatHours,
 * count and durationInSeconds. Construction copies the root's bounds, attaches the root as a
 * child, then looks up each node by its scene name. It throws ViewVerificationException at the
 * first missing one, so a constructed instance always holds all four. The class sends no events
 * and subscribes to nothing; it only exposes these nodes through read-only properties.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationexperience_boosterViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsCompensationexperience_boosterViewBase>();
        /// <summary>
        /// Корневой элемент сцены
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Корневой элемент сцены
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        protected BitmapTextNode       _formatMinutes;
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        public    BitmapTextNode       FormatMinutes
        {
            get { return _formatMinutes; }
        }
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        protected BitmapTextNode       _formatHours;
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        public    BitmapTextNode       FormatHours
        {
            get { return _formatHours; }
        }
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        protected BitmapTextNode       _count;
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        public    BitmapTextNode       Count
        {
            get { return _count; }
        }
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        protected BitmapTextNode       _durationInSeconds;
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        public    BitmapTextNode       DurationInSeconds
        {
            get { return _durationInSeconds; }
        }

        public PopupsCompensationexperience_boosterViewBase(Node root)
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
        /// The lookups run in a fixed order (formatMinutes, formatHours, count, durationInSeconds),
        /// all searched from the root. The exception message therefore names only the first absent
        /// node, even if later ones are missing too.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _formatMinutes = _root.BfSearch<BitmapTextNode>("formatMinutes");
            if (_formatMinutes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _formatMinutes");

            _formatHours = _root.BfSearch<BitmapTextNode>("formatHours");
            if (_formatHours == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _formatHours");

            _count = _root.BfSearch<BitmapTextNode>("count");
            if (_count == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");

            _durationInSeconds = _root.BfSearch<BitmapTextNode>("durationInSeconds");
            if (_durationInSeconds == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _durationInSeconds");

        }
    }
}
