/*
 * Drives one tile in the free-spins chooser. SetDataInternal stores the model and, inside
 * ContextMarshaller.Marshal for View.Game, sets the badges, lock, download mark and preloader. It
 * sends the "dis" and "up" button events only when the disabled state changes. Icon art is loaded
 * by UpdateIconIfNeeded. It starts GetIconAsync as a background task, shows the default icon while
 * the task runs, and takes the result up on a later pass, such as DoUpdatePass. The
 * forced-redirect property, read once in the constructor, hides the lock and lets locked tiles
 * show the download preloader.
 */
using System;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.Util;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ChooseFreeSpins
{
    public class ChooseFreeSpinsGameIconController
    {
        private readonly IGameIconProvider _iconProvider;

        private Node _icon = null;
        /// <summary>
        /// Tracks whether "dis" was last sent, so that each event is sent only when the state
        /// changes.
        /// </summary>
        private bool _iconDis = false;
        private IconInfo _iconInfo;

        private GameIconModel _model;

        /// <summary>
        /// Interlocked flag, 1 while an icon update runs, which lets concurrent callers skip.
        /// </summary>
        private int _iconUpdating = 0;

        private bool _forceFsRedirect;

        private System.Threading.Tasks.Task<Tuple<Node, IconInfo>> _iconPreparationTask;

        public ChooseFreeSpinsGameIconController(ChooseFreeSpinsGameIconView view, IGameIconProvider iconProvider, IClientProperties clientProperties)
        {
            _iconProvider = iconProvider;
            _forceFsRedirect = clientProperties.Get("features.forceFreeSpinRedirectToMachine.enabled", false);
            View = view;
        }

        public ChooseFreeSpinsGameIconView View { get; set; }

        /// <summary>
        /// While downloading, the preloader shows unless the machine is in maintenance or locked,
        /// and the forced redirect overrides the lock. While paused, the forced redirect does not
        /// override the lock. Otherwise the preloader is hidden.
        /// </summary>
        private bool GetPreloaderVisibility(GameIconModel model)
        {
            return model.IsDownloading ?
                !model.Maintenance && (!model.Locked || _forceFsRedirect) :
                model.IsPaused ?
                    !model.Maintenance && !model.Locked :
                    false;
        }


        public void SetDataInternal(GameIconModel model)
        {
            _model = model;

            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.Reset();
                View.SetPauseVisibility(model.IsPaused);

                var preloaderVisibility = GetPreloaderVisibility(model);

                View.SetVisibility(View.Preloader, preloaderVisibility);
                View.SetVisibility(View.IconBtn, true);
                View.SetVisibility(View.GameIconBtn, true);

                View.SetHotVisibility(model.Hot && !model.ComingSoon && !model.Featured && !model.Subscription);
                // New is shown only when Hot is not, so at most one of the two badges appears.
                View.SetNewVisibility(model.New && !model.Hot && !model.ComingSoon && !model.Featured && !model.Subscription);
                // The download mark is hidden whenever the preloader is visible, so the two never
                // show together.
                View.SetVisibility(View.DownloadIcon,
                    model.DownloadRequired && !model.UpdateRequired && !model.Maintenance && !model.Locked &&
                    !model.IsDownloading && !preloaderVisibility && !model.ComingSoon);
                View.SetVisibility(View.Lock, model.Locked && !_forceFsRedirect);
                View.SetEarlyAccessVisibility(model.EarlyAccess);
                View.SetOpenTodayBadgeVisibility(model.OpenToday);
                View.SetHrrBadgeVisibility(false);

                UpdateIconIfNeeded(model);

                if (model.Locked && !_forceFsRedirect)
                {
                    View.LockLevelText.Text = NumberFormatter.Format(model.LockedLevel, 2);
                    View.LockLevel2Text.Text = NumberFormatter.Format(model.LockedLevel, 2);

                    if (!_iconDis)
                    {
                        _iconDis = true;
                        View.IconBtn.SendEventIfNeeded("dis");
                    }

                }
                else if (model.IsDownloading || model.IsPaused)
                {
                    View.Preloader.Numeric.SetValues(0, model.DownloadProgress, 100);
                    View.PreloaderText.EditedLine.Number = (int) model.DownloadProgress;

                    if (!_iconDis)
                    {
                        _iconDis = true;
                        View.IconBtn.SendEventIfNeeded("dis");
                    }
                }
                else
                {
                    if (_iconDis)
                    {
                        _iconDis = false;
                        View.IconBtn.SendEventIfNeeded("up");
                    }
                }
            });
        }

        /// <summary>
        /// Falls back to the default icon, with its loading state, when neither a sized nor a
        /// precompiled icon exists.
        /// </summary>
        private void UpdateIcon(GameIconModel model)
        {
            if (!TrySetTileIcon(model, out var isLoading))
            {
                View.ShowDefaultIcon(isLoading);
                _iconInfo = new IconInfo(model, isLoading);
            }
        }

        private bool TrySetTileIcon(GameIconModel model, out bool isLoading)
        {
            var icon = _iconProvider.TryGetIconNodeBySize(model.MachineInfo, model.SizeType);
            if (icon != null)
            {
                isLoading = false;
                AddIcon(icon, new IconInfo(model, false));
                return true;
            }

            isLoading = !_iconProvider.DownloadFinished(model.MachineInfo);

            icon = _iconProvider.TryGetPrecompiled(model.MachineInfo);
            if (icon != null)
            {
                AddIcon(icon, new IconInfo(model, isLoading));
                return true;
            }
            return false;
        }

        private async System.Threading.Tasks.Task<Tuple<Node, IconInfo>> GetIconAsync(GameIconModel model, bool checkPrecompiledIcon)
        {
            // Moves the rest of this method onto a new TaskFactory, so the provider lookups and
            // node Initialize calls happen off the caller's context.
            await SwitchContext.To(new System.Threading.Tasks.TaskFactory(), System.Threading.Tasks.TaskCreationOptions.DenyChildAttach);
            var icon = _iconProvider.TryGetIconNodeBySize(model.MachineInfo, model.SizeType);
            if (icon != null)
            {
                icon.Initialize();

                return new Tuple<Node, IconInfo> ( icon, new IconInfo(model, false) );
            }

            var isLoading = !_iconProvider.DownloadFinished(model.MachineInfo);
            if (checkPrecompiledIcon)
            {
                icon = _iconProvider.TryGetPrecompiled(model.MachineInfo);
                icon?.Initialize();

                // The third argument records whether a precompiled node was found. The node may be
                // null here.
                return new Tuple<Node, IconInfo>(icon, new IconInfo(model, isLoading, icon != null));
            }

            return new Tuple<Node, IconInfo>(null, new IconInfo(model, isLoading));
        }

        /// <summary>
        /// Works as a poll. With no task it starts one and shows the loading default icon. With a
        /// finished task it takes the result and clears the task. With a task still running it
        /// keeps the loading default icon.
        /// </summary>
        private void CheckIcon(GameIconModel model, bool checkPrecompiledIcon)
        {
            if (_iconPreparationTask == null)
            {
                _iconPreparationTask = System.Threading.Tasks.Task.Run(() => GetIconAsync(model, checkPrecompiledIcon));

                View.ShowDefaultIcon(true);
            }
            else if(_iconPreparationTask.IsCompleted)
            {
                var iconInfo = _iconPreparationTask.Result;
                // The task is cleared before the result is applied, so the next miss starts a
                // fresh lookup.
                _iconPreparationTask = null;
                if (iconInfo.Item1 != null)
                {
                    AddIcon(iconInfo.Item1, iconInfo.Item2);
                }
                else
                {
                    View.ShowDefaultIcon(iconInfo.Item2.IsLoading);
                    _iconInfo = iconInfo.Item2;
                }
            }
            else
            {
                View.ShowDefaultIcon(true);
            }
        }

        private void UpdateIconIfNeeded(GameIconModel model)
        {
            // Prevent many callers
            if (System.Threading.Interlocked.CompareExchange(ref _iconUpdating, 1, 0) == 0)
            {
                try
                {

                    // A tile rebound to a different machine drops the old icon.
                    if (_iconInfo != null && !_iconProvider.IconEquals(_iconInfo.Model.MachineInfo, model.MachineInfo, false))
                    {
                        RemoveIcon();
                    }

                    if (_iconInfo != null && _iconInfo.IsLoading && (DateTime.Now - _iconInfo.UpdateTime).TotalMilliseconds > 300)
                    {
                        RemoveIcon();
                    }

                    // While a preparation task runs, _iconInfo stays null, so every pass comes
                    // here and polls the task.
                    if (_iconInfo == null)
                    {
                        CheckIcon(model, true);
                    }
                    else
                    if (_iconInfo.IsLoading && (DateTime.Now - _iconInfo.UpdateTime).TotalMilliseconds > 300)
                    {
                        CheckIcon(model, false);
                    }
                    else
                    {
                        if (_icon == null)
                        {
                            View.ShowDefaultIcon(_iconInfo.IsLoading);
                        }
                    }
                }
                finally
                {
                    // Released in finally so that a throwing lookup does not block all later
                    // updates.
                    _iconUpdating = 0;
                }
            }
        }

        /// <summary>
        /// Turns stretching off for texture and sprite icons. Other node types are left as they
        /// are.
        /// </summary>
        public static void RemoveStretch(Node icon)
        {
            if (icon is TextureRendererNode textureRendererNode)
            {
                textureRendererNode.TextureRenderer.StretchMode = Pulse.Renderers.StretchMode.None;
            }

            if (icon is SpriteNode spriteNode)
            {
                spriteNode.NormalSpriteRenderer.StretchMode = Pulse.Renderers.StretchMode.None;
            }
        }

        /// <summary>
        /// The default icon is hidden before the real node is attached.
        /// </summary>
        private void AddIcon(Node iconNode, IconInfo iconInfo)
        {
            _icon = iconNode;
            _iconInfo = iconInfo;

            View.HideDefaultIcon();

            RemoveStretch(_icon);

            View.GameIconPlace.AddChild(iconNode);
        }

        /// <summary>
        /// Detaches the node from its parent, then disposes it.
        /// </summary>
        private void RemoveIcon()
        {
            _iconInfo = null;

            if (_icon != null)
            {
                if (_icon.Parent != null)
                {
                    _icon.Parent.RemoveChild(_icon);
                }

                _icon.Dispose();

                _icon = null;
            }
        }

        /// <summary>
        /// Nothing happens until a model has been set. Each pass reapplies the visuals, then
        /// advances icon loading.
        /// </summary>
        public void DoUpdatePass()
        {
            if (_model != null)
            {
                if (_model != null)
                {
                    SetDataInternal(_model);
                }

                UpdateIconIfNeeded(_model);
            }
        }

        /// <summary>
        /// Returns the place's children other than sound nodes, as a new list.
        /// </summary>
        private static System.Collections.Generic.List<BaseNode> ChildrenWithoutSoundNode(Node gameIconPlace)
        {
            return gameIconPlace.Children.Where(child => !(child is SoundNode)).ToList();
        }
    }
}
