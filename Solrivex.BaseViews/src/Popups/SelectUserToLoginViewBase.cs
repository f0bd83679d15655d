/*
 * Binds a loaded popup node tree to typed fields: a Line1 text node, two user checkboxes that each
 * hold name, level, Balans and XP texts and an avatar, a close button, and an OK button with its
 * BtnName label. The constructor takes the root's bounds, makes the root a child and resolves each
 * node by name, throwing ViewVerificationException at the first one missing. Only after all
 * lookups succeed are the four button and checkbox clicks routed to protected handlers. Each
 * handler logs the click and raises the matching public event. Dispose removes those
 * subscriptions.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class SelectUserToLoginViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _line1;
        protected CheckBoxNode _user1;
        protected TtfTextNode _user1NameText;
        protected BitmapTextNode _user1LevelText;
        protected BitmapTextNode _user1BalansText;
        protected BitmapTextNode _user1XpText;
        protected Node _user1avatar;
        protected CheckBoxNode _user0;
        protected TtfTextNode _user0NameText;
        protected BitmapTextNode _user0LevelText;
        protected BitmapTextNode _user0BalansText;
        protected BitmapTextNode _user0XpText;
        protected Node _user0avatar;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SelectUserToLoginViewBase", null);

        public event Action User1Clicked;

        public event Action User0Clicked;

        public event Action CloseBtnClicked;

        public event Action OkBtnClicked;

        public SelectUserToLoginViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copying the root's bounds lets this node report the same size as the tree it wraps.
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
        /// User child nodes are searched under their owning checkbox because both entries share
        /// names like NameText and avatar. BtnName is searched under OkBtn in the same way.
        /// Handlers are attached at the end, so a failed lookup leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _line1 = _root.BfSearch<BitmapTextNode>("Line1");
            if (_line1 == null)
            {
                throw new ViewVerificationException("Can not find field _line1");
            }
            _user1 = _root.BfSearch<CheckBoxNode>("User1");
            if (_user1 == null)
            {
                throw new ViewVerificationException("Can not find field _user1");
            }
            _user1NameText = _user1.BfSearch<TtfTextNode>("NameText");
            if (_user1NameText == null)
            {
                throw new ViewVerificationException("Can not find field _user1NameText");
            }
            _user1LevelText = _user1.BfSearch<BitmapTextNode>("LevelText");
            if (_user1LevelText == null)
            {
                throw new ViewVerificationException("Can not find field _user1LevelText");
            }
            _user1BalansText = _user1.BfSearch<BitmapTextNode>("BalansText");
            if (_user1BalansText == null)
            {
                throw new ViewVerificationException("Can not find field _user1BalansText");
            }
            _user1XpText = _user1.BfSearch<BitmapTextNode>("XpText");
            if (_user1XpText == null)
            {
                throw new ViewVerificationException("Can not find field _user1XpText");
            }
            _user1avatar = _user1.BfSearch<Node>("avatar");
            if (_user1avatar == null)
            {
                throw new ViewVerificationException("Can not find field _user1avatar");
            }
            _user0 = _root.BfSearch<CheckBoxNode>("User0");
            if (_user0 == null)
            {
                throw new ViewVerificationException("Can not find field _user0");
            }
            _user0NameText = _user0.BfSearch<TtfTextNode>("NameText");
            if (_user0NameText == null)
            {
                throw new ViewVerificationException("Can not find field _user0NameText");
            }
            _user0LevelText = _user0.BfSearch<BitmapTextNode>("LevelText");
            if (_user0LevelText == null)
            {
                throw new ViewVerificationException("Can not find field _user0LevelText");
            }
            _user0BalansText = _user0.BfSearch<BitmapTextNode>("BalansText");
            if (_user0BalansText == null)
            {
                throw new ViewVerificationException("Can not find field _user0BalansText");
            }
            _user0XpText = _user0.BfSearch<BitmapTextNode>("XpText");
            if (_user0XpText == null)
            {
                throw new ViewVerificationException("Can not find field _user0XpText");
            }
            _user0avatar = _user0.BfSearch<Node>("avatar");
            if (_user0avatar == null)
            {
                throw new ViewVerificationException("Can not find field _user0avatar");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
            {
                throw new ViewVerificationException("Can not find field _btnName");
            }
            _user1.Clicked += OnUser1Clicked;
            _user0.Clicked += OnUser0Clicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        protected virtual void OnUser1Clicked()
        {
            Log.Info("User1Clicked");
            if (User1Clicked != null)
            {
                User1Clicked();
            }
        }

        protected virtual void OnUser0Clicked()
        {
            Log.Info("User0Clicked");
            if (User0Clicked != null)
            {
                User0Clicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // Raising the event only when it has subscribers avoids invoking a null delegate.
            // Overrides can intercept the click before it is forwarded.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks cover a view whose InitializeComponent stopped partway, leaving
            // later fields unassigned.
            if (_user1 != null)
            {
                _user1.Clicked -= OnUser1Clicked;
            }
            if (_user0 != null)
            {
                _user0.Clicked -= OnUser0Clicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
