/*
 * Draws one contest row in the lobby scroll: name, player count, prize pool, label badge,
 * countdown timer, eight machine slot buttons, and a large tile icon for the selected machine with
 * its status badges. SetData pushes a ContestItemModel into the nodes, rebuilds the slot models
 * and creates a GameIconModel for the selected machine. Slot clicks and machine downloader status
 * events change that icon model and set the _modelChanged flag. Each frame, Update swaps or
 * retries the tile icon and redraws the badges only after such a change. OnInitialize replays data
 * that was already set and subscribes to status events; OnDeinitialize unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Solrivex.BaseViews;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Toasts;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Machines.Contests.Views;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.MVC;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestItemView : LobbyContestItemViewBase, IScrollItem<ContestItemModel>
    {
        /// <summary>
        /// Matches the slotBtn_0 to slotBtn_7 nodes and the eight click handlers. Machines past the
        /// eighth get no slot.
        /// </summary>
        private const int MaxMachines = 8;

        private readonly IMachineDownloader _machineDownloader;
        private readonly IIconModelCreator _iconModelCreator;
        private readonly IGameIconProvider _gameIconProvider;
        /// <summary>
        /// Holds only this view and is exposed through Views for the scroll item contract.
        /// </summary>
        private readonly Node[] _views = new Node[1];
        private readonly IAnalyticsService _analytics;
        private readonly IToastShower _toastShower;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IContestSettings _contestSettings;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IViewFactory _viewFactory;

        private ContestItemModel _data;
        private GameIconModel _currentIconModel;
        /// <summary>
        /// An int rather than a bool so Interlocked can set and clear it atomically. The value 1
        /// means the badges must be redrawn on the next Update.
        /// </summary>
        private int _modelChanged;
        /// <summary>
        /// Records which model the tile icon in the holder was built for. Null means no icon is
        /// shown, so the next UpdateIconIfNeeded builds one.
        /// </summary>
        private IconInfo _currentIconInfo;
        /// <summary>
        /// One model per filled slot. FillMachines disposes the previous list before replacing it.
        /// </summary>
        private List<ContestItemMachineModel> _contestItemMachineCollection;                
        
        public ContestItemModel Data => _data;

        public ContestItemView(Node root, IMachineDownloader machineDownloader, IIconModelCreator iconModelCreator, IGameIconProvider gameIconProvider, IAnalyticsService analytics, 
            IToastShower toastShower, IUserInfoHolder userInfoHolder, IContestSettings contestSettings, ILobbyArenaHolder lobbyArenaHolder, IViewFactory viewFactory) 
            : base(root) 
        {
            _machineDownloader = machineDownloader;
            _iconModelCreator = iconModelCreator;
            _gameIconProvider = gameIconProvider;
            _analytics = analytics;
            _toastShower = toastShower;
            _userInfoHolder = userInfoHolder;
            _contestSettings = contestSettings;
            _lobbyArenaHolder = lobbyArenaHolder;
            _viewFactory = viewFactory;
            _views[0] = this;
        }        
             
        private void SetContestItemMarginRight(int marginRight)
        {
            // Adds to the current width, so repeated calls accumulate. ItemSize reflects the
            // widened rect.
            _root.BoundingRect.Width += marginRight;
        }

        private void SetMachinesVisibility(bool visible)
        {
            for (var i = 0; i < MaxMachines; i++)
            {
                var btnNode = _backPanelController.FindById<ButtonNode>($"slotBtn_{i}");
                btnNode.Visible = visible;
            }
        }

        /// <summary>
        /// The lock level text set here can be overwritten later by UpdateIconInfo when the
        /// selected machine itself is locked.
        /// </summary>
        public void SetData(ContestItemModel data)
        {            
            _data = data;

            if (data.Locked)
            {
                _modesLockLevelText.Text = NumberFormatter.Format(data.LockLevel);
            }
            else
            {
                _modesLockLevelText.Text = string.Empty;
            }

            // SetContestLabel runs before the Type check below. When Type is null, that check
            // resets the indicator to empty, and Update reapplies the label on later frames.
            SetContestLabel(data.ContestInfo.Info.Labels);
            FillMachines(data.Machines);

            _contestName.Text = data.ContestInfo.Info.Name;
            _playersCount.Text = NumberFormatter.Format(data.ContestInfo.Info.UsersCount);

            // Both the currency sign state and the prize pool format depend on IsUsd: USD totals
            // use money formatting, coin totals use plain number formatting.
            _signStates.SendEvent(data.ContestInfo.Info.IsUsd() ? "dollar" : "coin");

            _prizePool.Text = data.ContestInfo.Info.IsUsd() 
                ? NumberFormatter.FormatMoneyNoCurrency(data.ContestInfo.Info.TotalWin) 
                : NumberFormatter.Format(data.ContestInfo.Info.TotalWin);

            if (data.ContestInfo.Info.Type == null)
            {
                GroupContestIndicator_empty();
            }
            else
            {
                GroupContestIndicator_group_contest();
            }

            // Group contests, meaning those with a Type set, hide the player count indicator.
            _playersCountIndicator.Hidden = data.ContestInfo.Info.Type != null;

            // Runs after FillMachines so the tile icon and badges follow the currently selected
            // machine index.
            UpdateCurrentIconModel(data);
        }

        private void SetContestLabel(List<string> labels)
        {            
            // Resets the indicator first, so a null list, an empty list or an unrecognised label
            // leaves it empty.
            GroupContestIndicator_empty();

            if (labels == null || labels.Count == 0) return;

            // Only the first label counts. Undefined, and any value other than the three handled
            // below, leave the indicator empty.
            var label = labels[0].GetValueFromDescription<ContestLabel>();

            if (label == ContestLabel.Undefined) return;

            switch (label)
            {
                case ContestLabel.Exclusive:
                    GroupContestIndicator_exclusive();
                    break;
                case ContestLabel.Vip:
                    GroupContestIndicator_vip();
                    break;
                case ContestLabel.Highroller:
                    GroupContestIndicator_HighRollerRoom();
                    break;
            }
        }
        
        private void UpdateCurrentIconModel(ContestItemModel data)
        {
            _currentIconModel = CreateIconModel(data.CurrentMachine);
            // The icon swap and the badge redraw happen in the next Update, not here.
            MarkModelForUpdate();
        }

        private void MarkModelForUpdate()
        {
            _modelChanged = 1;
        }

        private void FillMachines(List<Machine> machineCollection)
        {
            // The first call finds a null list and returns at once.
            DisposeMachines();

            _contestItemMachineCollection = new List<ContestItemMachineModel>();

            for (var i = 0; i < MaxMachines; i++)
            {
                var btnNode = _backPanelController.FindById<ButtonNode>($"slotBtn_{i}");
                var iconHolder = btnNode.FindById("icon_holder");
                // All eight slots are cleared and reset to "up", including slots with no machine,
                // so nothing from the previous model stays visible. For example, with 3 machines,
                // slots 0 to 2 get new models and slots 3 to 7 stay empty.
                iconHolder.RemoveAllChildren(ComponentRemoveMode.Dispose);
                btnNode.StateMachine.ActivateStateIfNeeded("up");

                if (i >= machineCollection.Count) continue;

                var machine = machineCollection[i];

                // The slot model receives the button node and fills that slot from the machine.
                var containtestItem = new ContestItemMachineModel(btnNode, machine, _iconModelCreator, _gameIconProvider, _lobbyArenaHolder, _viewFactory);                
                _contestItemMachineCollection.Add(containtestItem);
            }
            
        }

        private void DisposeMachines()
        {
            if (_contestItemMachineCollection == null) return;

            foreach (var item in _contestItemMachineCollection)
            {
                item.Dispose();
            }
        }

        private GameIconModel CreateIconModel(Machine slot)
        {
            // HighRollerRoom is set before the creator fills the rest of the model.
            var iconModel = new GameIconModel(slot, true);
            iconModel.HighRollerRoom = _lobbyArenaHolder.IsHighRollerGame(slot.Id);
            _iconModelCreator.FillGameIconModel(iconModel);
            return iconModel;
        }

        /// <summary>
        /// Runs every frame. The label of a contest without a Type and the timer are reapplied
        /// each frame, but the badges are redrawn only when _modelChanged was set.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            if (_data.ContestInfo?.Info.Type == null)
            {
                SetContestLabel(_data.ContestInfo?.Info.Labels);
            }
            UpdateTimer();

            // The icon is swapped or retried before the badge redraw, so both use the same
            // _currentIconModel.
            UpdateIconIfNeeded();

            // Atomically swaps 1 for 0 and returns the old value, so the redraw runs once per
            // change. A change flagged after the swap stays at 1 for the next frame.
            if (Interlocked.CompareExchange(ref _modelChanged, 0, 1) == 1)
            {
                UpdateIconInfo();
            }
            
            base.Update(time, transformModel, customModels);
        }

        private void UpdateIconIfNeeded()
        {
            // After a machine switch the model id differs, so the old icon is dropped and a new
            // one is built below.
            if (_currentIconInfo != null && _currentIconInfo.Model.Id != _currentIconModel.Id)
            {
                RemoveCurrentIcon();
            }

            // A tile still marked as loading after 500 ms is dropped, so UpdateIcon asks the
            // provider again. While the icon is not available, this retries about twice a second,
            // showing the default icon in between.
            if (_currentIconInfo != null && _currentIconInfo.IsLoading && (DateTime.Now - _currentIconInfo.UpdateTime).TotalMilliseconds > 500)
            {
                RemoveCurrentIcon();
            }

            if (_currentIconInfo == null)
            {
                UpdateIcon();
            }
                           
        }

        private void RemoveCurrentIcon()
        {
            // Unsubscribes while the tile node still exists, before the holder's children are
            // disposed.
            UnsubscribeTileIconClick();
            _rendericon_holder_statesicon_holder.RemoveAllChildren(ComponentRemoveMode.Dispose);
            _currentIconInfo = null;
        }

        protected override void Dispose(bool disposing)
        {
            UnsubscribeTileIconClick();

            base.Dispose(disposing);
        }

        private void UpdateIconInfo()
        {
            // Starts from the empty badge. The conditions below decide which badge calls run after
            // it.
            slotBadgeStates_empty_icon();

            // The preloader shows while downloading or paused, unless maintenance, lock or coming
            // soon take priority.
            var showPreloader = (_currentIconModel.IsDownloading || _currentIconModel.IsPaused)
                                && !_currentIconModel.Maintenance
                                && !_currentIconModel.Locked
                                && !_currentIconModel.ComingSoon;

            _preloader.Hidden = !showPreloader;

            if (showPreloader)
            {
                if (_currentIconModel.IsPaused)
                {
                    _preloader.StateMachine.ActivateStateIfNeeded("pause");
                }
                else
                {
                    _preloader.StateMachine.ActivateStateIfNeeded("text");
                }

                // Progress runs from 0 to 100. The text shows the truncated integer, so 42.7 reads
                // 42.
                _preloader.Numeric.SetValues(0, _currentIconModel.DownloadProgress, 100);
                _preloaderText.Text = NumberFormatter.Format((int)_currentIconModel.DownloadProgress);
            }

            if (_currentIconModel.ComingSoon)
            {
                slotBadgeStates_ComingSoon();
            }

            // The download icon shows only when a download is needed and no other state (update,
            // maintenance, lock, active download, preloader, coming soon) applies.
            var showDownloadIcon = _currentIconModel.DownloadRequired
                                   && !_currentIconModel.UpdateRequired
                                   && !_currentIconModel.Maintenance
                                   && !_currentIconModel.Locked
                                   && !_currentIconModel.IsDownloading
                                   && !showPreloader
                                   && !_currentIconModel.ComingSoon;

            if (showDownloadIcon)
            {
                slotBadgeStates_DownloadIcon();
            }

            // The New badge gives way to lock, coming soon, featured, the download icon and
            // subscription.
            var showNewBage = _currentIconModel.New
                              && !_currentIconModel.Locked
                              && !_currentIconModel.ComingSoon
                              && !_currentIconModel.Featured
                              && !showDownloadIcon
                              && !_currentIconModel.Subscription;

            if (showNewBage)
            {
                slotBadgeStates_New();
            }

            var showFeaturedIcon = _currentIconModel.Featured
                                              && !_currentIconModel.ComingSoon
                                              && !showDownloadIcon
                                              && !_currentIconModel.Subscription;

            if (showFeaturedIcon)
            {
                slotBadgeStates_FeaturedIcon();
            }

            var showMaintenance = _currentIconModel.Maintenance
                                  && !_currentIconModel.Locked
                                  && !_currentIconModel.ComingSoon;

            if (showMaintenance)
            {
                slotBadgeStates_Maintenance();
            }

            var showSubscription = _currentIconModel.Subscription;

            if (showSubscription)
            {
                slotBadgeStates_StandardPlan();
            }

            // The lock node is hidden for unlocked machines, and also for locked ones that are
            // coming soon.
            _modesLock.Hidden = !_currentIconModel.Locked || _currentIconModel.ComingSoon;

            if (_currentIconModel.Locked)
            {
                // Locks by tier or balance show no level. Other locks show the required level,
                // replacing the contest lock text set in SetData.
                _modesLockLevelText.Text = _currentIconModel.LockedByTier || _currentIconModel.LockedByBalance
                                                     ? string.Empty
                                                     : NumberFormatter.Format(_currentIconModel.LockedLevel);
            }

            // A locked contest wins over everything else. Otherwise, a machine in a normal state
            // shows "up", or "upPlaying" when the user is in the contest. A null
            // IncludesCurrentUser counts as false. Every other case shows "up2".
            if (_data.Locked)
            {
                _modes.StateMachine.ActivateStateIfNeeded("lock");
            }
            else if (!showMaintenance && !_currentIconModel.Locked && !_currentIconModel.ComingSoon)
            {
                if (!_data.ContestInfo.Info.IncludesCurrentUser.GetValueOrDefault())
                {
                    _modes.StateMachine.ActivateStateIfNeeded("up");
                }
                else
                {
                    _modes.StateMachine.ActivateStateIfNeeded("upPlaying");
                }
            }
            else
            {
                _modes.StateMachine.ActivateStateIfNeeded("up2");
            }

            ChangeIconLockState(_currentIconModel.Locked);
        }

        private void UpdateTimer()
        {
            if (_data != null)
            {
                // Negative time left is clamped to zero, so an ended contest shows 0 and a full
                // bar.
                var time = _data.ContestInfo.LeftTime;
                if (time.TotalSeconds <= 0)
                {
                    time = TimeSpan.Zero;
                }

                _timerText.Text = TimeUtils.FormatWithDays(time);
                // The bar shows the elapsed fraction, 1 minus left over duration. For example, 15
                // minutes left of 60 gives 0.75.
                _timer.Numeric.SetValues(0,
                                         1 - (float)(time.TotalSeconds / _data.ContestInfo.Duration.TotalSeconds),
                                         1);

                // The same elapsed fraction picks the timer color from the contest settings.
                ContestView.SetTimerColor(_timerColors, _contestSettings.GetTimerColor(1 - time.TotalSeconds / _data.ContestInfo.Duration.TotalSeconds));
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Data set before initialization is replayed here so the nodes show it.
            if (_data != null)
            {
                SetData(_data);
            }

            // This subscription is removed in OnDeinitialize.
            _machineDownloader.MachineStatusChange += OnMachineStatusChange;
        }

        /// <summary>
        /// Each slot handler calls its base handler, then selects the machine with the same index
        /// as the button.
        /// </summary>
        protected override void OnslotBtn_0Clicked()
        {
            base.OnslotBtn_0Clicked();
            SetCurrentMachineIndex(0);
        }

        protected override void OnslotBtn_1Clicked()
        {
            base.OnslotBtn_1Clicked();
            SetCurrentMachineIndex(1);
        }

        protected override void OnslotBtn_2Clicked()
        {
            base.OnslotBtn_2Clicked();
            SetCurrentMachineIndex(2);
        }

        protected override void OnslotBtn_3Clicked()
        {
            base.OnslotBtn_3Clicked();
            SetCurrentMachineIndex(3);
        }

        protected override void OnslotBtn_4Clicked()
        {
            base.OnslotBtn_4Clicked();
            SetCurrentMachineIndex(4);
        }

        protected override void OnslotBtn_5Clicked()
        {
            base.OnslotBtn_5Clicked();
            SetCurrentMachineIndex(5);
        }

        protected override void OnslotBtn_6Clicked()
        {
            base.OnslotBtn_6Clicked();
            SetCurrentMachineIndex(6);
        }

        protected override void OnslotBtn_7Clicked()
        {
            base.OnslotBtn_7Clicked();
            SetCurrentMachineIndex(7);
        }

        protected override void OnModesClicked()
        {
            // The coming soon toast shows only while the ComingSoon badge state is active.
            if (_currentIconModel.ComingSoon && SlotBadgeStates.AnyActiveState("ComingSoon"))
            {                
                _toastShower.QueryToast(new MachineComingSoonToast(_currentIconModel.MachineInfo.Title));
                return;
            }

            if (_currentIconModel.Locked && !_currentIconModel.LockedByTier && !_currentIconModel.LockedByBalance && !_modesLock.Hidden)
            {
                // The toast shows how many levels are missing. For example, a required level of 20
                // with the user at 15 gives 5.
                _toastShower.QueryToast(new MachineLockedToast(_currentIconModel.LockedLevel - _userInfoHolder.User.Level));
                return;
            }

            // Any other click goes to the controller with the "game_scroll" source. Controller
            // must be assigned before this runs.
            Controller.ExecuteSafe(() => Controller.GameIconViewOnClicked("game_scroll", _currentIconModel));
        }

        protected override void OnDeinitialize()
        {
            _machineDownloader.MachineStatusChange -= OnMachineStatusChange;
            base.OnDeinitialize();
        }

        private void OnMachineStatusChange(Machine machine, MachineStatus machineStatus)
        {
            // Events for other machines are ignored, including machines in this contest's slots
            // that are not selected.
            if (_data == null || _data.CurrentMachine.Id != machine.Id)
            {
                return;
            }

            // Downloading and Paused update progress in place. Any other state rebuilds the icon
            // model from the machine.
            if (machineStatus.State == MachineState.Downloading)
            {
                UpdateDownloadingModel(machineStatus, isDownloading: true, isPaused: false);
            }
            else if (machineStatus.State == MachineState.Paused)
            {
                UpdateDownloadingModel(machineStatus, isDownloading: true, isPaused: true);
            }
            else
            {
                UpdateCurrentIconModel(_data);
            }
        }

        private void UpdateDownloadingModel(MachineStatus machineStatus, bool isDownloading, bool isPaused)
        {
            _currentIconModel.IsDownloading = isDownloading;
            _currentIconModel.IsPaused = isPaused;
            // Converts bytes to a percentage. For example, 30 of 120 gives 25.
            _currentIconModel.DownloadProgress = 100f * machineStatus.DownloadedSize / machineStatus.MachineSize;
            MarkModelForUpdate();
        }

        private void SetCurrentMachineIndex(int currentMachineIndex)
        {
            // The index must be below Machines.Count. With 3 machines, a click on slot 5 is
            // ignored because 3 < 6.
            if (_data.Machines.Count < currentMachineIndex + 1)
                return;

             _data.CurrentMachineIndex = currentMachineIndex;
            UpdateCurrentIconModel(_data);            
            // The lock state of the icon is applied at once, without waiting for the badge redraw
            // in Update.
            ChangeIconLockState(_currentIconModel.Locked);
        }
        
        private void ChangeIconLockState(bool locked)
        {
            var sm = _rendericon_holder_states.StateMachine;
            // Without a state machine on the holder, nothing changes.
            if (sm == null) return;

            sm.ActivateState(locked ? "dis" : "default");
        }

        public IReadOnlyList<Node> Views => _views;

        public Size ItemSize => _root.BoundingRect.Size;

        public LobbyController Controller { get; set; }

        private void UpdateIcon()
        {
            bool isLoading;
            // On success the real tile is shown. Otherwise a download starts and a default tile
            // stands in until the 500 ms retry in UpdateIconIfNeeded.
            if (TrySetTileIcon(out isLoading))
            {
                _currentIconInfo = new IconInfo(_currentIconModel, isLoading);
            }
            else
            {
                _currentIconInfo = new IconInfo(_currentIconModel, isLoading, isDefault: true);
                SetDefaultIcon(_rendericon_holder_statesicon_holder, _data.CurrentMachine.Id);
                SubscribeTileIconClick();
            }
        }

        private void SubscribeTileIconClick()
        {
            var tileGameIconView = GetShownTileIcon();
            if (tileGameIconView != null)
            {
                tileGameIconView.IconBtnClicked += OnModesClicked;
            }
        }

        private void UnsubscribeTileIconClick()
        {
            var tileGameIconView = GetShownTileIcon();
            if (tileGameIconView != null)
            {
                tileGameIconView.IconBtnClicked -= OnModesClicked;
            }
        }

        private TileGameIconView GetShownTileIcon()
        {
            return null;                        
        }
        
        private void SetSmallTileIcon(Node iconHolder, Node icon)
        {
            // The mask is removed and the icon is sized to the holder before it is added.
            icon.RemoveMask();
            IconController.UpdateIconSize(iconHolder, icon);
            iconHolder.AddChild(icon);
        }

        private void SetDefaultIcon(Node iconHolder, string machineId)
        {
            var machine = new Machine { SizeType = "1x1", Id = machineId };

            var smallIcon = _viewFactory.CreateView<TileGameIconView>(null);
            smallIcon.SetData(new GameIconModel(machine, true));

            SetSmallTileIcon(iconHolder, smallIcon);
        }

        private bool TrySetTileIcon(out bool isLoading)
        {
            // A null result means the "1x1" icon is not available yet, so its download is started
            // and loading is reported.
            var smallIcon = _gameIconProvider.TryGetIconNodeBySize(_data.CurrentMachine, "1x1");
            if (smallIcon != null)
            {
                isLoading = false;
                SetSmallTileIcon(_rendericon_holder_statesicon_holder, smallIcon);
                return true;
            }

            _gameIconProvider.StartIconDownload(_data.CurrentMachine.Id, "1x1");
            isLoading = true;
            return false;
        }

        /// <summary>
        /// Stores the model the tile was built for, whether it waits on a download, and when it was
        /// created. UpdateIconIfNeeded uses these for the id check and the 500 ms retry.
        /// </summary>
        private class IconInfo
        {
            public IconInfo(GameIconModel model, bool isLoading, bool isDefault = false)
            {
                Model = model;
                IsLoading = isLoading;
                IsDefault = isDefault;
                UpdateTime = DateTime.Now;
            }

            public GameIconModel Model { get; private set; }

            public bool IsLoading { get; private set; }

            public bool IsDefault { get; private set; }

            public DateTime UpdateTime { get; private set; }
        }
    }
}
