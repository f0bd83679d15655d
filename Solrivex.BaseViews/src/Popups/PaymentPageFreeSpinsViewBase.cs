using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common;


/*----Section Mark 0*/


namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// View base for the free-spins purchase popup; a missing FreeSpinsCount element fails
    /// construction with ViewVerificationException.
    /// </summary>
    public class PaymentPageFreeSpinsViewBase : Node
    {        

        #region ViewBase

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PaymentPageFreeSpinsViewBase");

        /// <summary>
        /// Root node. Support for alternative load of scene files, for example XML being transformed in the pipeline to binary data
        /// and loaded in the game. 
        /// </summary>
        protected Node _root;

        protected BitmapTextNode _freeSpinsCount;
                   

        public PaymentPageFreeSpinsViewBase(Node root) : base(root.Game, root.ContentManager)
	    {
			Log.Trace("Constructor");

            // Bounds come from the loaded root so the view matches the scene's area.
            BoundingRect = root.BoundingRect;
            AddChild(root);

			// Must follow AddChild; the lookup needs the root in place and throws if the text node
			// is absent.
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

		
        /* This method is designed to be overwritten completely */
        private void InitializeComponent(Node root)
        {
			_root = root;

 /* Component free spins count */
            _freeSpinsCount = _root.BfSearch<BitmapTextNode>("FreeSpinsCount");if (_freeSpinsCount == null) {throw new ViewVerificationException("Can not find field _freeSpinsCount");}
        }
        #endregion

/*----Section Mark 1*/

    }
}
