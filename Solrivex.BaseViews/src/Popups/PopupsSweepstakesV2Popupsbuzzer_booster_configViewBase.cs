/*
 * Wraps an already built scene node as a popup view with four text nodes, each looked up by name
 * under that node during construction and exposed through a read-only property for callers to
 * fill. It defines no event methods, and construction throws ViewVerificationException as soon as
 * one of the names is not found.
 */
namespace Solrivex.BaseViews.Popups
{
    using Pulse.Scene;
    using Pulse.Events;

    using Solrivex.Common.View;
    using MetroLog;

    using Event = Pulse.Events.Event;
    using ContextMarshaller = Pulse.ContextMarshaller;


    public class PopupsSweepstakesV2Popupsbuzzer_booster_configViewBase : Node
    {
        protected Node _root;
        
        protected BitmapTextNode _formatMinutes;
        
        protected BitmapTextNode _formatHours;
        
        protected BitmapTextNode _multiplier;
        
        protected BitmapTextNode _durationInSeconds;
        
        public Node SceneRoot => _root;

        public BitmapTextNode FormatMinutes => _formatMinutes;

        public BitmapTextNode FormatHours => _formatHours;

        public BitmapTextNode Multiplier => _multiplier;

        public BitmapTextNode DurationInSeconds => _durationInSeconds;
        
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsSweepstakesV2Popupsbuzzer_booster_configViewBase));
        
        public PopupsSweepstakesV2Popupsbuzzer_booster_configViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Checks formatMinutes, formatHours, multiplier and durationInSeconds in that order; the
        /// first missing name ends construction and the exception names its field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            
            _root = root;
            
            _formatMinutes = _root.BfSearch<BitmapTextNode>("formatMinutes");
            if (_formatMinutes == null)
            {
                throw new ViewVerificationException("Can not find field _formatMinutes");
            }
            
            _formatHours = _root.BfSearch<BitmapTextNode>("formatHours");
            if (_formatHours == null)
            {
                throw new ViewVerificationException("Can not find field _formatHours");
            }
            
            _multiplier = _root.BfSearch<BitmapTextNode>("multiplier");
            if (_multiplier == null)
            {
                throw new ViewVerificationException("Can not find field _multiplier");
            }
            
            _durationInSeconds = _root.BfSearch<BitmapTextNode>("durationInSeconds");
            if (_durationInSeconds == null)
            {
                throw new ViewVerificationException("Can not find field _durationInSeconds");
            }
        }


    }
}
