/*
 * Keeps a high-roller game icon view in sync with a GameIconModel and the machine's download
 * status, and loads the icon image on a background task. The constructor subscribes to
 * MachineStatusChange and registers with the holder, and Dispose undoes both. Status events change
 * the current model and only set _setDataScheduled. Each DoUpdatePass clears that flag to redraw
 * through SetDataInternal, then polls the video button and the pending icon task. SetData fills in
 * the download flags and redraws at once, through ContextMarshaller when the view is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.Util;
using Solrivex.Features.GameIconsScroll;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.MachineVideo.ClientEvents;
using Pulse;
using Pulse.Components;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Features.HighRollerRoom.UI
{
    public class HighRollerIconController : IDisposable
    {
        private readonly IIconProvider _iconProvider;
        private readonly IMachineVideoClientEvents _machineVideoClientEvents;
        private readonly IMachineController _machineController;
        private readonly IMachineDownloader _machineDownloader;
        private readonly IMachineManager _machineManager;
        private readonly IHighRollerHolder _highRollerHolder;
        /// <summary>
        /// Set once SetDataInternal has sent "dis" to the icon button, so that send is not
        /// repeated; nothing shown resets it.
        /// </summary>
        private bool _iconDis;
        private Node _icon = null;
        private IconInfo _iconInfo;
        /// <summary>
        /// Starts at MinValue so the first UpdateVideoBtn call always passes the 500 ms throttle.
        /// </summary>
        private DateTime _lastVideoCheck = DateTime.MinValue;
        /// <summary>
        /// Video urls whose download was seen finished; UpdateVideoBtn stops polling for these.
        /// </summary>
        private readonly HashSet<string> _loadedVideos = new HashSet<string>();
        private GameIconModel _model;
        /// <summary>
        /// Null while no background icon lookup is pending; CheckIcon starts it, then later reads
        /// its result and clears it.
        /// </summary>
        private Task<Tuple<Node, IconInfo>> _iconPreparationTask;
        /// <summary>
        /// Used with Interlocked.CompareExchange as a 0/1 guard: an overlapping UpdateIconIfNeeded
        /// call skips its work instead of waiting.
        /// </summary>
        private int _iconUpdating = 0;
        /// <summary>
        /// 1 means a status event changed the model and the view needs a redraw on the next
        /// DoUpdatePass.
        /// </summary>
        private int _setDataScheduled = 0;

        public GameIconModel Model => _model;

        public HighRollerIconController(IGameIconView view, IIconProvider iconProvider, IMachineVideoClientEvents machineVideoClientEvents, IMachineController machineController,
            IMachineDownloader machineDownloader, IMachineManager machineManager, IHighRollerHolder highRollerHolder)
        {
            _iconProvider = iconProvider;
            _machineVideoClientEvents = machineVideoClientEvents;
            _machineController = machineController;
            _machineDownloader = machineDownloader;
            _machineManager = machineManager;
            _highRollerHolder = highRollerHolder;
            View = view;
            // Dispose reverses this subscription and the holder registration.
            _machineController.MachineStatusChange += OnMachineStatusChange;
            _highRollerHolder.AddHighRollerController(this);
        }

        private void OnMachineStatusChange(Network.Api.Game.Dto.Machine machine, MachineStatus machineStatus)
        {
            var current = _model;
            // While no model is set, the null Id matches no machine with a non-null Id, so such
            // events are ignored.
            if (current?.Id != machine.Id)
                return;

            // NeedDownload is handled as a failed download; states not listed here, such as
            // NeedUpdate, change nothing.
            if (machineStatus.State == MachineState.Downloading)
                UpdateMachineProgress(machineStatus.DownloadedSize, machineStatus.MachineSize);
            else if (machineStatus.State == MachineState.Paused)
                MachinePaused(machineStatus.DownloadedSize, machineStatus.MachineSize);
            else if (machineStatus.State == MachineState.Downloaded)
                MachineDownloaded();
            else if (machineStatus.State == MachineState.NeedDownload)
                MachineDownloadedFailed();
            else if (machineStatus.State == MachineState.Broken)
                MachineDownloadedBroken();
            else if (machineStatus.State == MachineState.NotEnoughStorage)
                NotEnoughStorageForMachine();
        }

        private void UpdateMachineProgress(int downloaded, int size)
        {
            var current = _model;
            current.IsDownloading = true;
            current.IsPaused = false;
            // Float multiplication comes first, so there is no integer truncation: 50 of 200 gives
            // 5000f / 200 = 25.
            current.DownloadProgress = 100f * downloaded / size;
            // Only marks the view dirty; the redraw happens in the next DoUpdatePass.
            _setDataScheduled = 1;
        }

        private void MachinePaused(int downloaded, int size)
        {
            var current = _model;
            current.IsDownloading = true;
            // IsDownloading stays true while paused, so DisplayDownloadInfo keeps the preloader
            // visible alongside the pause indicator.
            current.IsPaused = true;
            current.DownloadProgress = 100f * downloaded / size;
            _setDataScheduled = 1;
        }

        private void UpdateDownloadInfo()
        {
            var current = _model;
            // Queries the downloader again instead of using the state carried by the event.
            FillDownloadInfo(current);
            _setDataScheduled = 1;
        }

        private void FillDownloadInfo(GameIconModel model)
        {
            var machine = model.MachineInfo;
            // The "empty" placeholder machine keeps whatever download flags the model already has.
            if (machine.Id == "empty")
                return;

            var status = _machineDownloader.GetMachineStatus(machine);
            // DownloadRequired and UpdateRequired never both hold, and a precompiled machine
            // requires neither; a non-precompiled machine in NeedUpdate gives DownloadRequired
            // false and UpdateRequired true.
            model.DownloadRequired = status.State != MachineState.Downloaded &&
                                     !_machineManager.IsPrecompiled(machine) &&
                                     status.State != MachineState.NeedUpdate;
            model.UpdateRequired = !_machineManager.IsPrecompiled(machine) &&
                                        status.State == MachineState.NeedUpdate;
            // A locked machine never shows as paused or downloading.
            model.IsPaused = !model.Locked && status.State == MachineState.Paused;
            model.IsDownloading = !model.Locked && _machineDownloader.IsDownloading(machine);
        }

        private void MachineDownloaded()
        {
            UpdateDownloadInfo();
        }

        private void MachineDownloadedFailed()
        {
            UpdateDownloadInfo();
        }

        private void MachineDownloadedBroken()
        {
            UpdateDownloadInfo();
        }

        private void NotEnoughStorageForMachine()
        {
            var current = _model;
            // DownloadRequired keeps its last value, so the download icon can reappear once the
            // preloader is hidden.
            current.IsDownloading = false;
            current.IsPaused = false;
            _setDataScheduled = 1;
        }


        public IGameIconView View { get; set; }

        public void SetData(GameIconModel model)
        {
            // Mutates the caller's model before it becomes current, so later status events and the
            // redraw see filled flags.
            FillDownloadInfo(model);
            _model = model;
            // Casts View to Node; an attached view is redrawn in View.Game's context, and a
            // detached one is redrawn directly on the calling thread.
            if (((Node)View).Parent != null)
                ContextMarshaller.Marshal(View.Game, () => SetDataInternal(model));
            else
                SetDataInternal(model);
        }

        private void SetDataInternal(GameIconModel model)
        {
            View.Reset();
            View.SetVisibility(View.IconBtn, true);
            View.SetVisibility(View.GameIconBtn, true);
            // Badge priority: Subscription hides hot, new, featured and coming soon; ComingSoon
            // hides hot, new and featured; Featured hides hot and new; Hot hides New. A model with
            // both Hot and New shows only Hot.
            View.SetHotVisibility(model.Hot && !model.ComingSoon && !model.Featured && !model.Subscription);
            View.SetNewVisibility(model.New && !model.Hot && !model.ComingSoon && !model.Featured && !model.Subscription);
            View.SetVisibility(View.FeaturedIcon, model.Featured && !model.ComingSoon && !model.Subscription);
            View.SetVisibility(View.ComingSoon, model.ComingSoon && !model.Subscription);
            // Maintenance is shown only when the machine is neither locked nor coming soon.
            View.SetVisibility(View.Maintenance, model.Maintenance && !model.Locked && !model.ComingSoon);
            View.SetVisibility(View.Lock, model.Locked);
            View.SetVisibility(View.UncomplitedBG_FS, false);
            View.SetVisibility(View.UncomplitedBG, false);
            View.SetVisibility(View.UncomplitedFS, false);
            View.SetVIPHighLimitVisibility(model.VIPHighLimit);
            View.SetVIPExclusiveVisibility(model.VIPExclusive);
            View.SetVIPFreeSpinsVisibility(model.VIPFreeSpins);
            View.SetWoFIconVisibility(model.WoFIcon);
            View.SetEarlyAccessVisibility(model.EarlyAccess);
            View.SetOneTimeEntryVisibility(model.OneTimeEntry);
            View.SetOpenTodayBadgeVisibility(model.OpenToday);
            View.SetHrrBadgeVisibility(model.HighRollerRoom && model.FavoriteGame);
            View.JackpotIndicator.Hidden = true;
            View.JackpotValue.Hidden = true;
            View.SetVisibility(View.ContestTimer, false);

            // May only start a background lookup; the real icon appears on a later call once the
            // task has finished.
            UpdateIconIfNeeded(model);

            if (_model != null && _model.MachineInfo != null)
            {
                // Calls UpdateVideoBtnInner directly, without the 500 ms throttle or the
                // _loadedVideos check that UpdateVideoBtn applies.
                if (model.MachineInfo.Action == "open_video" && model.MachineInfo.TryGetParam<string>("url") != null)
                    UpdateVideoBtnInner();
            }

            if (model.Locked)
            {
                View.LockLevelText.Text = "";
                // Whether or not the model is locked, this "dis" is sent only on the first redraw;
                // DisplayDownloadInfo may still send "dis" or "up" afterwards.
                if (!_iconDis)
                {
                    _iconDis = true;
                    View.IconBtn.SendEventIfNeeded("dis");
                }
            }
            if (!model.Locked)
            {
                View.LockLevelText.Text = string.Empty;
                View.LockLevel2Text.Text = string.Empty;
                if (!_iconDis)
                {
                    _iconDis = true;
                    View.IconBtn.SendEventIfNeeded("dis");
                }
            }
            // When HideDownloadInfo is set, the pause, preloader, download and update indicators
            // are left untouched.
            if (!model.HideDownloadInfo)
                DisplayDownloadInfo(model);
        }

        private void DisplayDownloadInfo(GameIconModel model)
        {
            // Paused counts as loading; maintenance or lock suppresses the preloader even then.
            bool isLoading = model.IsDownloading || model.IsPaused;
            bool showPreloader = isLoading && !model.Maintenance && !model.Locked;

            View.SetPauseVisibility(model.IsPaused);
            View.SetVisibility(View.Preloader, showPreloader);
            // The download and update icons exclude each other through UpdateRequired, and both
            // are hidden while downloading or while the preloader shows.
            View.SetVisibility(View.DownloadIcon, model.DownloadRequired && !model.UpdateRequired && !model.Maintenance && !model.Locked && !model.IsDownloading && !showPreloader && !model.ComingSoon);
            View.SetVisibility(View.UpdateMachine, model.UpdateRequired && !model.Maintenance && !model.Locked && !model.IsDownloading && !showPreloader && !model.ComingSoon);

            if (model.IsDownloading || model.IsPaused)
            {
                // The preloader runs from 0 to 100, matching the percentage; the text truncates,
                // so 37.8 shows as 37.
                View.Preloader.Numeric.SetValues(0, model.DownloadProgress, 100);
                View.PreloaderText.EditedLine.Number = (int)model.DownloadProgress;
                // The button is disabled while loading and re-enabled with "up" when idle; a
                // locked, idle icon gets neither event.
                View.IconBtn.SendEventIfNeeded("dis");
            }
            else if (!model.Locked)
                View.IconBtn.SendEventIfNeeded("up");
        }

        private async Task<Tuple<Node, IconInfo>> GetIconAsync(GameIconModel model, bool checkPrecompiledIcon)
        {
            await Pulse.SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);
            // A ready icon is final, so its IconInfo has IsLoading false and is not retried.
            Node icon = _iconProvider.TryGetIconNode(model);
            if (icon != null)
            {
                icon.Initialize();
                return new Tuple<Node, IconInfo>(icon, new IconInfo(model, false, false));
            }
            var isLoading = !_iconProvider.DownloadFinished(model);
            if (checkPrecompiledIcon)
            {
                icon = _iconProvider.TryGetPrecompiled(model);
                icon?.Initialize();
                return new Tuple<Node, IconInfo>(icon, new IconInfo(model, isLoading, icon != null));
            }
            return new Tuple<Node, IconInfo>(null, new IconInfo(model, isLoading, false));
        }

        /// <summary>
        /// Never blocks: the task's Result is read only after IsCompleted; a faulted task makes
        /// Result throw an AggregateException here.
        /// </summary>
        private void CheckIcon(GameIconModel model, bool checkPrecompiledIcon)
        {
            if (_iconPreparationTask == null)
            {
                // Task.Run unwraps the async lambda, so IsCompleted reflects the end of
                // GetIconAsync and not just its first await.
                _iconPreparationTask = Task.Run(() => GetIconAsync(model, checkPrecompiledIcon));
                View.ShowDefaultIcon(true);
            }
            else if (_iconPreparationTask.IsCompleted)
            {
                var tuple = _iconPreparationTask.Result;
                // Cleared before the result is used, so the next check starts a fresh lookup.
                _iconPreparationTask = null;
                if (tuple.Item1 != null)
                    AddIcon(tuple.Item1, tuple.Item2, model.RemoveMask);
                else
                {
                    View.ShowDefaultIcon(tuple.Item2.IsLoading);
                    // Stored so UpdateIconIfNeeded can retry later while IsLoading is true.
                    _iconInfo = tuple.Item2;
                }
            }
            else
                View.ShowDefaultIcon(true);
        }

        private void UpdateIconIfNeeded(GameIconModel model)
        {
            if (Interlocked.CompareExchange(ref _iconUpdating, 1, 0) == 0)
            {
                try
                {
                    // An icon built for a different machine is discarded, which forces a new
                    // lookup below.
                    if (_iconInfo != null && !_iconProvider.IconEquals(_iconInfo.Model.MachineInfo, model.MachineInfo))
                    {
                        RemoveIcon();
                    }
                    if (_iconInfo == null)
                    {
                        CheckIcon(model, true);
                    }
                    else
                    {
                        // Only loading icons are retried, at most once 300 ms have passed since
                        // UpdateTime, and without the precompiled fallback. UpdateTime plus 200 ms
                        // keeps the default icon; plus 350 ms starts a lookup.
                        if (_iconInfo.IsLoading && (DateTime.Now - _iconInfo.UpdateTime).TotalMilliseconds > 300)
                        {
                            CheckIcon(model, false);
                        }
                        else if (_icon == null)
                        {
                            View.ShowDefaultIcon(_iconInfo.IsLoading);
                        }
                    }
                }
                finally
                {
                    // Reset in finally, so an exception cannot leave the guard stuck at 1.
                    _iconUpdating = 0;
                }
            }
        }

        /// <summary>
        /// Only texture and sprite nodes are changed; any other node type keeps its stretch mode.
        /// </summary>
        public static void RemoveStretch(Node icon)
        {
            if (icon is TextureRendererNode)
                ((TextureRendererNode)icon).TextureRenderer.StretchMode = StretchMode.None;
            if (icon is SpriteNode)
                ((SpriteNode)icon).NormalSpriteRenderer.StretchMode = StretchMode.None;
        }

        private void AddIcon(Node iconNode, IconInfo iconInfo, bool removeMask)
        {
            if (removeMask)
                iconNode.RemoveMask();

            // Also runs when only _iconInfo is set, so stale info never outlives the new icon.
            if (_icon != null || _iconInfo != null)
                RemoveIcon();

            _icon = iconNode;
            _iconInfo = iconInfo;
            View.HideDefaultIcon();
            RemoveStretch(_icon);
            View.GameIconPlace.AddChild(iconNode);
        }

        private void RemoveIcon()
        {
            // Clearing the info first makes the next UpdateIconIfNeeded start a lookup; the node
            // is detached from its parent before being disposed.
            _iconInfo = null;
            if (_icon != null)
            {
                if (_icon.Parent != null)
                    _icon.Parent.RemoveChild(_icon, ComponentRemoveMode.Remove);
                _icon.Dispose();
                _icon = null;
            }
        }

        public void DoUpdatePass()
        {
            // Does nothing until SetData has supplied a model.
            if (_model == null)
                return;

            // Atomically consumes the flag, so several status events between passes cause one
            // redraw. This redraw is not marshalled, unlike the one in SetData.
            if (Interlocked.CompareExchange(ref _setDataScheduled, 0, 1) == 1)
                SetDataInternal(_model);

            if (_model.MachineInfo != null && _model.MachineInfo.Action == "open_video" && _model.MachineInfo.TryGetParam<string>("url") != null)
            {
                UpdateVideoBtn(_model);
            }

            UpdateIconIfNeeded(_model);
        }

        private void UpdateVideoBtn(GameIconModel model)
        {
            // Polls at most every 500 ms and stops for a url once its download has been seen
            // finished; a missing url counts as "".
            if ((DateTime.Now - _lastVideoCheck).TotalMilliseconds > 500 && !_loadedVideos.Contains(model.MachineInfo.TryGetParam<string>("url", "")))
            {
                _lastVideoCheck = DateTime.Now;
                UpdateVideoBtnInner();
            }
        }

        private void UpdateVideoBtnInner()
        {
            if (_iconProvider.IconProvider.IsVideoDownloadFinished(_model.MachineInfo))
            {
                // Recorded as soon as the download finishes, even if the file is absent, so the
                // button state is then fixed until the next redraw.
                _loadedVideos.Add(_model.MachineInfo.TryGetParam<string>("url", ""));
                if (_iconProvider.IconProvider.VideoFileExists(_model.MachineInfo))
                {
                    // Tracked each time this branch runs, including on every redraw through
                    // SetDataInternal.
                    _machineVideoClientEvents.TrackPlayButtonDisplayed(_model.MachineInfo);
                    View.SetVisibility(View.VideoBtn, true);
                    View.VideoBtn.SendEventIfNeeded("up");
                }
                else
                {
                    View.SetVisibility(View.VideoBtn, false);
                    View.VideoBtn.SendEventIfNeeded("hide");
                }
            }
            else
            {
                View.SetVisibility(View.VideoBtn, false);
                View.VideoBtn.SendEventIfNeeded("hide");
            }
        }

        private static List<BaseNode> ChildrenWithoutSoundNode(Node gameIconPlace)
        {
            return gameIconPlace.Children.Where(child => !(child is SoundNode)).ToList();
        }

        public void Dispose()
        {
            _highRollerHolder.RemoveHighRollerController(this);
            _machineController.MachineStatusChange -= OnMachineStatusChange;
        }
    }
}
