/*
 * ProcessCollectibles snapshots the compensation ids, reruns the compensation init operation, and
 * treats every displayable compensation with a new id as a collectible. The handlers for the given
 * source then turn those collectibles into notifications, queued in _pending with their lists.
 * DisplayInboxNotification drains the queue, optionally only the entries that share an id with a
 * given list, and runs each notification against the top buttons provider. ProcessAndDisplay
 * chains both calls. When no top panel is present, queued entries stay for a later call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.InboxCollectibles.Services
{
    /// <summary>
    /// Finds the inbox gifts that a feature's reward has just added (the compensations that were
    /// not in the inbox before the refresh), lets the features' collectible source of that name and
    /// their collectible targets build their notifications, and shows those notifications as inbox
    /// tooltips of the top panel once a top panel is there.
    /// </summary>
    public class InboxCollectiblesService : IInboxCollectiblesService
    {
        private readonly IFeatureFactory _featureFactory;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IContextHolder _contextHolder;
        private readonly ICompensationHolder _compensationHolder;
        private readonly ITopButtonsProvider _topButtonsProvider;
        /// <summary>
        /// Notifications queued with the collectibles they were built from; locked on itself
        /// because continuations after ConfigureAwait(false) can add to it and drain it from
        /// different threads.
        /// </summary>
        private readonly List<KeyValuePair<CollectiblesNotification, List<SimpleCompensationDTO>>> _pending =
            new List<KeyValuePair<CollectiblesNotification, List<SimpleCompensationDTO>>>();

        public InboxCollectiblesService(IFeatureFactory featureFactory, ILifetimeScope lifetimeScope, IContextHolder contextHolder,
            ICompensationHolder compensationHolder, ITopButtonsProvider topButtonsProvider)
        {
            _featureFactory = featureFactory;
            _lifetimeScope = lifetimeScope;
            _contextHolder = contextHolder;
            _compensationHolder = compensationHolder;
            _topButtonsProvider = topButtonsProvider;
        }

        public async Task<List<SimpleCompensationDTO>> ProcessCollectibles(string source)
        {
            // Ids from before the init operation; anything new afterwards is what the reward
            // added, so ids {1, 2} before and displayable {1, 2, 5} after yield only 5.
            var known = new HashSet<long>(_compensationHolder.GetCompensations().Select(c => c.Id));
            await _contextHolder.RootContext.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
            var collectibles = _compensationHolder.GetAvailableCompensationsForDisplay().Where(c => !known.Contains(c.Id)).ToList();
            // No new gifts means nothing is queued, and the empty list is returned.
            if (collectibles.Count == 0)
            {
                return collectibles;
            }

            foreach (var handler in GetHandlers(source))
            {
                // Every handler gets the same list; a null result queues nothing for that handler.
                var notification = await handler.ProcessCollectibles(collectibles).ConfigureAwait(false);
                if (notification != null)
                {
                    lock (_pending)
                    {
                        // Several handlers can queue entries that share one collectibles list.
                        _pending.Add(new KeyValuePair<CollectiblesNotification, List<SimpleCompensationDTO>>(notification, collectibles));
                    }
                }
            }

            return collectibles;
        }

        public async Task<bool> DisplayInboxNotification(List<SimpleCompensationDTO> collectables = null)
        {
            // Without a top panel the notifications wait for the next call.
            var topButtons = _topButtonsProvider.TopButtons;
            // EmptyTopButtons counts as no panel, just like null.
            if (topButtons == null || topButtons is EmptyTopButtons)
            {
                return false;
            }

            List<KeyValuePair<CollectiblesNotification, List<SimpleCompensationDTO>>> toShow;
            lock (_pending)
            {
                // A null filter takes every pending entry; otherwise an entry is taken when any of
                // its collectibles shares an id with the list, so filter [5] takes an entry
                // holding [5, 7] but not one holding [8]. Removal happens inside the lock, so no
                // entry is shown twice.
                toShow = _pending.Where(p => collectables == null || p.Value.Any(c => collectables.Any(n => n.Id == c.Id))).ToList();
                toShow.ForEach(p => _pending.Remove(p));
            }

            foreach (var notification in toShow)
            {
                // Notifications run one after another, outside the lock.
                await notification.Key(_topButtonsProvider, notification.Value).ConfigureAwait(false);
            }

            // True only if at least one notification ran.
            return toShow.Count > 0;
        }

        public async Task ProcessAndDisplay(string source)
        {
            var collectibles = await ProcessCollectibles(source).ConfigureAwait(false);
            // Display is tried only for this call's collectibles, which leaves other queued
            // entries for a later call.
            if (collectibles.Count > 0)
            {
                await DisplayInboxNotification(collectibles).ConfigureAwait(false);
            }
        }

        private IEnumerable<IInboxCollectibleHandler> GetHandlers(string source)
        {
            var features = _featureFactory.GetFeatures();
            // Each feature's source type is resolved, and kept only if it is an
            // IInboxCollectibleSource whose SourceName matches the requested source.
            var sources = features.Where(f => f.InboxCollectiblesSource != null)
                .Select(f => (IInboxCollectibleHandler)_lifetimeScope.Resolve(f.InboxCollectiblesSource))
                .OfType<IInboxCollectibleSource>()
                .Where(s => s.SourceName == source);
            // Targets take part for every source name, with no name filter.
            var targets = features.Where(f => f.InboxCollectiblesTarget != null)
                .Select(f => (IInboxCollectibleHandler)_lifetimeScope.Resolve(f.InboxCollectiblesTarget));
            // Sources come before targets, and only enabled handlers are kept; ToList resolves
            // each type once per call.
            return sources.Cast<IInboxCollectibleHandler>().Concat(targets).Where(h => h.IsEnabled()).ToList();
        }
    }
}
