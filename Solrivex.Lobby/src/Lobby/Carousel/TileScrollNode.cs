/*
 * Drives a paged tile scroll of game icons. Each Setup call becomes a message in an ActionBlock,
 * and the block's default single-message processing makes InnerSetup calls run one after another.
 * InnerSetup builds a TileModel from the content source, which may be trimmed for preload. It
 * first lets the content update the current children in place, and otherwise passes a structure
 * update to the base class. CreateViews turns the model into positioned views, and ApplyUpdate
 * merges them into ContentView by reusing matching leading children. The content's UpdateNeeded
 * event starts Setup again, and _wasUnloaded links OnDeinitialize to ApplyUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Solrivex.Common.Util;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Shared;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using System.Diagnostics.CodeAnalysis;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.Lobby.Lobby.Carousel
{
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    public abstract class TileScrollNode<TGameIconView, TPageIndicator> : TileScrollBaseNode<TGameIconView, TPageIndicator>, IGamesScroll
        where TGameIconView : Node, ITileGameIconView
        where TPageIndicator : Node, ITilePageIndicator
    {
        /// <summary>
        /// Passed to CreateTileModel on every setup; subclasses set it.
        /// </summary>
        protected bool IsNeedFavoriteGames;
        private readonly ITileScrollContent _tileScrollContent;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Created on the first Setup call and reused after that. Because the block handles one
        /// message at a time, overlapping Setup calls wait in line.
        /// </summary>
        private ActionBlock<SetupScrollMessage> _setupScrollTaskQueue;
        /// <summary>
        /// Set by OnDeinitialize. While it is set, views added by ApplyUpdate are deinitialized. It
        /// is cleared once the node reports ReallyInitialized again.
        /// </summary>
        private bool _wasUnloaded = false;
        protected override ILogger Log { get; } = LogManagerFactory.DefaultLogManager.GetLogger("TileScrollNode");

        public TileScrollNode(Game game, IContentManager manager, ITileModelBuilder tileModelBuilder, ButtonNode leftButton, ButtonNode rightButton, Node indicatorContainer, IViewFactory viewFactory, ITileScrollContent tileScrollContent)
            : base(game, manager, tileModelBuilder, leftButton, rightButton, viewFactory, indicatorContainer)
        {
            _tileScrollContent = tileScrollContent;
            _viewFactory = viewFactory;
        }

        private void OnUpdateNeeded(TileScrollPluginUpdateParameters parameters)
        {
#pragma warning disable 4014
            // The setup runs on the thread pool and is not awaited. When parameters is null, force
            // and reloadIcons are both false; preload is always false here.
            Task.Run(() => Setup(false, parameters != null && parameters.IsForce, parameters != null && parameters.ReloadIcons)).ConfigureAwait(false);
#pragma warning restore 4014
        }

        private class SetupScrollMessage
        {
            public TaskCompletionSource<bool> Completion { get; }
            public bool Preload { get; }
            public bool Force { get; }
            public bool ReloadIcons { get; }

            public SetupScrollMessage(TaskCompletionSource<bool> completion, bool preload, bool force, bool reloadIcons)
            {
                Completion = completion;
                Preload = preload;
                Force = force;
                ReloadIcons = reloadIcons;
            }
        }

        /// <summary>
        /// Returns only after this call's own message has been processed. An exception from
        /// InnerSetup is rethrown here through the TaskCompletionSource.
        /// </summary>
        public async Task Setup(bool preload = false, bool force = false, bool reloadIcons = false)
        {
            _setupScrollTaskQueue = _setupScrollTaskQueue ?? new ActionBlock<SetupScrollMessage>(
                async msg =>
                {
                    Log.Info(">>>> Starting scroll init");
                    try
                    {
                        await InnerSetup(msg.Preload, msg.Force, msg.ReloadIcons).ConfigureAwait(false);
                        msg.Completion.SetResult(true);
                    }
                    catch (Exception e)
                    {
                        // If InnerSetup throws, the exception is passed to the caller's awaited
                        // task and the block keeps processing later requests.
                        msg.Completion.SetException(e);
                    }
                });


            var completion = new TaskCompletionSource<bool>();
            // SendAsync only reports that the block accepted the message, so the second await is
            // what waits for the setup itself.
            await _setupScrollTaskQueue.SendAsync(new SetupScrollMessage(completion, preload, force, reloadIcons)).ConfigureAwait(false);
            await completion.Task.ConfigureAwait(false);
        }

        private async Task InnerSetup(bool preload, bool force = false, bool reloadIcons = false)
        {
            Log.Info(">>> SETUP");
            // Runs once. It sets up the size constants and subscribes to UpdateNeeded so that
            // later content changes trigger Setup.
            if (!Initialized)
            {
                Initialized = true;
                InitSizeConstants();
                _tileScrollContent.UpdateNeeded += OnUpdateNeeded;
            }

            var tileModel = _tileScrollContent.CreateTileModel(IsNeedFavoriteGames);
            // This is the page count before preload trimming.
            var oldViewsCount = tileModel.Pages.Count;
            if (preload)
            {
                // Preload keeps the first two pages, and on the second page only the icons in
                // column 0. For example, 5 pages shrink to pages 0 and 1, and page 1 keeps only
                // the icons with X == 0.
                tileModel.Pages = tileModel.Pages.Take(2).ToList();
                if (tileModel.Pages.Count > 1)
                {
                    tileModel.Pages[1].Icons = tileModel.Pages[1].Icons.Where(icon => icon.X == 0).ToList();
                }
            }

            List<BaseNode> currentViews = null;
            // The children are read inside ContextMarshaller.Marshal on the game's context, and
            // the rest of the method works on that snapshot.
            ContextMarshaller.Marshal(Game, () => { currentViews = ContentView.Children.ToList(); });
            // If the content source could update the existing views, nothing is rebuilt unless a
            // reload of icons was asked for.
            if (_tileScrollContent.UpdateIfCan(tileModel, currentViews, _tileModel) && !reloadIcons)
                return;
            if (!this.ReallyInitialized() && !force)
                return;

            using (SuspendUpdates())
            {
                // Runs inside the SuspendUpdates scope, and the result is handed to
                // SetStructureChanged before the scope ends.
                var res = await UpdateStructureAsync(tileModel, oldViewsCount, reloadIcons).ConfigureAwait(false);
                SetStructureChanged(res);
            }
            Log.Info("<<< SETUP");
        }

        protected override void OnDeinitialize()
        {
            _wasUnloaded = true;
            base.OnDeinitialize();
        }

        /// <summary>
        /// Walks the icons of all pages, each page ordered by X and then Y, and creates a
        /// positioned view for each. When the content returns no view for an icon, the icon is
        /// removed from the model, the order is rebuilt from the smaller model, and the walk
        /// resumes at the icon that followed. The out model is the model after these removals.
        /// </summary>
        protected override List<Node> CreateViews(TileModel tileModel, out TileModel model)
        {
            using (new TimeMeter((t) => Log.Info($">>>>>>> CreateViews {t.TotalMilliseconds} ms")))
            {
                var res = new List<Node>();
                model = tileModel;
                TileIconBase prevIcon = null;
                do
                {
                    var orderedPages = model.Pages.SelectMany(page => page.Icons.OrderBy(icon => icon.X).ThenBy(icon => icon.Y).Select(icon => new Tuple<TilePage, TileIconBase>(page, icon))).ToList();
                    foreach (var pair in orderedPages)
                    {
                        var page = pair.Item1;
                        var tileIcon = pair.Item2;

                        // On a resumed pass, icons before the resume point already have views in
                        // res, so they are skipped. The check compares by reference.
                        if (prevIcon != null && tileIcon != prevIcon)
                            continue;
                        prevIcon = null;
                        Node view = null;
                        view = _tileScrollContent.CreateViewForIcon(tileIcon, page);

                        if (view != null)
                        {
                            if (!view.IsInitialized)
                            {
                                view.Initialize();
                            }

                            view.TransformModel.Position = GetIconPosition(page, tileIcon);
                            res.Add(view);
                        }
                        else
                        {
                            model = _tileModelBuilder.RemoveIconFromModel(model, tileIcon);
                            var currentIndex = orderedPages.IndexOf(pair);
                            // For example, with icons A, B and C where B gets no view, B is
                            // removed and prevIcon becomes C. The next pass skips A and continues
                            // at C. If the failing icon was last, prevIcon is null and the loop
                            // ends.
                            prevIcon = currentIndex < orderedPages.Count - 1 ? orderedPages[currentIndex + 1].Item2 : null;
                            break;
                        }
                    }
                } while (prevIcon != null);
                return res;
            }
        }

        private Vector2D GetIconPosition(TilePage page, TileIconBase tileIcon)
        {
            int pageX = page.Number * PageWidth;
            // With X = 2, ColWidth 100 and ColSpace 10, iconX is 200 + 20 = 220. Column 0 gets no
            // spacing.
            int iconX = tileIcon.X * ColWidth + (tileIcon.X > 0 ? tileIcon.X * ColSpace : 0);
            int iconY = tileIcon.Y * RowHeight + (tileIcon.Y > 0 ? tileIcon.Y * RowSpace : 0);
            return new Vector2D(pageX + iconX, iconY);
        }

        /// <summary>
        /// Reuses the longest leading run of children that match the new views by type and
        /// CanBeUpdated. It updates those in place and disposes their replacements, removes every
        /// old child after the run, and adds the remaining new views. A reload skips the reuse
        /// step, so every child is replaced.
        /// </summary>
        protected override void ApplyUpdate(StructureUpdateResult res)
        {
            using (new TimeMeter((t) => Log.Info($">>>>>>> ApplyUpdate {t.TotalMilliseconds} ms")))
            {
                int ind = 0;
                if (!res.ReloadIcons)
                {
                    for (ind = 0; ind < ContentView.Children.Count && ind < res.Views.Count; ind++)
                    {

                        IUpdateableScrollIcon oldIcon = ContentView.Children[ind] as IUpdateableScrollIcon;
                        IUpdateableScrollIcon newIcon = res.Views[ind] as IUpdateableScrollIcon;
                        if (oldIcon != null && newIcon != null && oldIcon.GetType() == newIcon.GetType() && oldIcon.CanBeUpdated(newIcon))
                        {
                            // The reused child takes the position that CreateViews computed for
                            // the new view.
                            ContentView.Children[ind].TransformModel.Position = res.Views[ind].TransformModel.Position;
                            oldIcon.UpdateFrom(newIcon);
                            res.Views[ind].Dispose();
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // The flag is reset so that it only affects this one update.
                    res.ReloadIcons = false;
                }

                // Removing from the end keeps the indices of the children still to be removed from
                // shifting.
                for (var i = ContentView.Children.Count - 1; i >= ind; i--)
                {
                    var child = ContentView.Children[i];
                    ContentView.RemoveChild(child);
                }

                using (new TimeMeter((t) => Log.Info($">>>>>>> ApplyUpdate:adding children {t.TotalMilliseconds}")))
                    for (; ind < res.Views.Count; ind++)
                    {
                        var child = res.Views[ind];
                        if (_wasUnloaded)
                        {
                            // A view built while the node was unloaded is deinitialized before it
                            // is attached.
                            child.Deinitialize();
                        }
                        ContentView.AddChild(child);
                    }
            }

            if (this.ReallyInitialized())
            {
                _wasUnloaded = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes so that later UpdateNeeded events no longer start Setup on this node,
            // then disposes the content source if it is IDisposable.
            _tileScrollContent.UpdateNeeded -= OnUpdateNeeded;
            if (_tileScrollContent is IDisposable)
            {
                ((IDisposable)_tileScrollContent).Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the world position of the center of the first TileGameIconView in child order,
        /// or default(Vector2D) when there is none. The children are read on the game context.
        /// </summary>
        public Vector2D GetFirstElementPosition()
        {
            List<BaseNode> currentViews = null;
            ContextMarshaller.Marshal(Game, () => { currentViews = ContentView.Children.ToList(); });
            if (currentViews?.Any(x => x is TileGameIconView) == true)
            {
                var first = currentViews.First(x => x is TileGameIconView) as TileGameIconView;
                var pos = new Vector2D(first.GetWorldPosition().X + first.ItemSize.Width / 2, first.GetWorldPosition().Y + first.ItemSize.Height / 2);
                return pos;
            }

            return default(Vector2D);
        }
    }
}
