using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common;


/*----Section Mark 0*/


namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// View base for the contest-booster purchase popup; a missing ContestBoostersCount element
    /// fails construction with ViewVerificationException.
    /// </summary>
    public class PaymentPageContestBoosterViewBase : Node
    {        

        #region ViewBase

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PaymentPageContestBoosterViewBase");

        /// <summary>
        /// Root node. Support for alternative load of scene files, for example XML being transformed in the pipeline to binary data
        /// and loaded in the game. 
        /// </summary>
        protected Node _root;

        protected BitmapTextNode _contestBoostersCount;
                   

        public PaymentPageContestBoosterViewBase(Node root) : base(root.Game, root.ContentManager)
	    {
			Log.Trace("Constructor");

            // Bounds are copied from the loaded root before it is attached, so the view covers
            // exactly the scene's area.
            BoundingRect = root.BoundingRect;
            AddChild(root);

			// Runs last, after the root is a child, so the breadth-first lookup sees the whole
			// attached scene.
			InitializeComponent(root);
        }

		protected override void OnInitialize()
		{
            Log.Trace("OnInitialize");
            // Calls base after logging so tracing records entry even if base initialization
            // throws.
            base.OnInitialize();

        }

        protected override void OnDeinitialize()
		{
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();

        }

		
        /* This method is designed to be overwritten completely */
        private void InitializeComponent(Node root)
        {
			_root = root;

 /* Component contest boosters count */
            _contestBoostersCount = _root.BfSearch<BitmapTextNode>("ContestBoostersCount");if (_contestBoostersCount == null) {throw new ViewVerificationException("Can not find field _contestBoostersCount");}
        }
        #endregion

/*----Section Mark 1*/

    }
}
