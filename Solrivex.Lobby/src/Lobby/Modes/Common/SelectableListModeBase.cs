/*
 * Base class for lobby modes that show a selectable list. Setup creates the subclass's
 * SelectableScrollMediator after base setup, and TearDown tears it down. List item views refresh
 * the select-all state whenever their checkbox is clicked.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Lobby.Lobby.Modes.Common
{
    public abstract class SelectableListModeBase : IconScrollModeBase, ISelectDependantActions
    {
        protected readonly IViewFactory _viewFactory;

        protected SelectableScrollMediator _scroll;

        protected SelectableListModeBase(LobbyController controller, IViewFactory viewFactory, ScrollIconDownloader downloader)
            : base(controller, downloader)
        {
            _viewFactory = viewFactory;
        }

        protected abstract SelectableScrollMediator GetSelectableMediator();

        /// <summary>
        /// _scroll stays null until this method runs, so TearDown and UpdateSelectAllState need
        /// Setup first.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            _scroll = GetSelectableMediator();
            _scroll.Setup();
        }

        public override void TearDown()
        {
            base.TearDown();
            _scroll.Teardown();
        }

        public abstract void DisableActions();
        public abstract void EnableActions();
        
        public void UpdateSelectAllState()
        {
            _scroll.UpdateSelectAllState();
        }

        /// <summary>
        /// The view owns the new item, and the item owns a DisposeAction that removes the checkbox
        /// handler again.
        /// </summary>
        protected ListItemView CreateFriendItemView()
        {
            var listItem = _viewFactory.CreateView<ListItemView>();
            listItem.SelectChbClicked += UpdateSelectAllState;
            View.AddOwnerhip(listItem);
            listItem.AddOwnerhip(new DisposeAction(() => listItem.SelectChbClicked -= UpdateSelectAllState));
            return listItem;
        }
    }
}
