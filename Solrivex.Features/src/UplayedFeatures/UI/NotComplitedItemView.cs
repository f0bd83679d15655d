/*
 * List item view for an unfinished game feature that styles itself either as a bonus game or as
 * free spins and shows the game's 1x1 icon. SetData has to run before initialization, since
 * OnInitialize picks the styling from IsBonusGame. Initialization only probes for the icon and
 * starts its download if it is absent; Update then polls each frame until the icon is available
 * and attaches it once.
 */
using System;
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.UplayedFeatures.UI
{
    public class NotComplitedItemView: LobbyUncomplitedViewBase, INotComplitedItemView, IInBoxItemView
    {
        private readonly IGameIconProvider _gameIconProvider;

        public int Priority { get; set; }
        private bool _iconInitialized = false;
        /// <summary>
        /// Starts with an empty handler so that Invoke works with no subscribers.
        /// </summary>
        public event Action ButtonClicked = () => { };

        public NotComplitedItemView(Node root, IGameIconProvider gameIconProvider) : base(root)
        {
            _gameIconProvider = gameIconProvider;
        }

        public Machine Machine { get; set; }
        public bool IsBonusGame { get; set; }

        protected override void OnStartBtnClicked()
        {
            // Subscribers are notified before the base class handles the click.
            ButtonClicked.Invoke();
            base.OnStartBtnClicked();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (IsBonusGame)
            {
                Label_bg();
                Title_bg();
                StartBtn_upBG();
            }
            else
            {
                Label_fs();
                Title_fs();
                StartBtn_upFS();
            }

            InitIcons();
        }

        private void InitIcons()
        {
            try
            {
                // A node found here is disposed instead of attached; attaching is left to Update.
                // Any exception in this probe is swallowed.
                var container = _gameIconProvider.TryGetIconNodeBySize(Machine, "1x1");
                if (container == null)
                    _gameIconProvider.StartIconDownload(Machine.Id, "1x1");
                else
                    container?.Dispose();
            }
            catch (Exception)
            {
                // skip
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            if (_gameIconProvider != null && Machine != null && !_iconInitialized)
            {
                Node containerByDefaultSize = _gameIconProvider.TryGetIconNodeBySize(Machine, "1x1");
                if (containerByDefaultSize != null)
                {
                    // Existing children are disposed before the icon is added, and the flag stops
                    // further polling.
                    _gameIconHolder.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    _gameIconHolder.AddChild(containerByDefaultSize);
                    _iconInitialized = true;
                }
            }

            base.Update(time, transformModel, customModels);
        }

        public void SetData(Machine machine, bool isBonusGame)
        {
            IsBonusGame = isBonusGame;
            Machine = machine;
        }
    }
}
