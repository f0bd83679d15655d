/*
 * Wraps a loaded node tree as a view with a single choose button whose click is logged and
 * re-raised as ChooseBtnClicked. The constructor takes the root's bounds and adds the root as a
 * child, then finds ChooseBtn under the root with BfSearch and throws ViewVerificationException if
 * it is missing. Dispose detaches the handler before calling the base.
 */
using Pulse.Scene;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public partial class ProfileAvatarViewBase : Node
    {
        protected ButtonNode _chooseBtn;
        public event System.Action ChooseBtnClicked;

        protected Node _root;

        public ProfileAvatarViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
            _chooseBtn = _root.BfSearch<ButtonNode>("ChooseBtn");
            if (_chooseBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chooseBtn");
            _chooseBtn.Clicked += OnChooseBtnClicked;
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
        /// Subclasses can override this, and the null check means a click with no subscribers is
        /// only logged.
        /// </summary>
        protected virtual void OnChooseBtnClicked()
        {
            Log.Info("ChooseBtnClicked");

            if(ChooseBtnClicked != null) 
                ChooseBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_chooseBtn != null)
                _chooseBtn.Clicked -= OnChooseBtnClicked;


            base.Dispose(disposing);
        }

        static ProfileAvatarViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("ProfileAvatarViewBase");
        }

        private static readonly ILogger Log;
    }
}
