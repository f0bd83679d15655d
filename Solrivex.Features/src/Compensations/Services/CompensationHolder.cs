/*
 * Holds the current list of compensations behind a single lock. UpdateCompensations replaces the
 * list, AddNewCompensations extends it, and ForgetCompensation and ResetData trim it. Readers get
 * copied lists, so callers can enumerate a result while other threads change the stored list.
 * LastRefresh reports when the list was last replaced and returns DateTime.MinValue after a reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;

namespace Solrivex.Features.Compensations.Services
{
    public class CompensationHolder : ICompensationHolder, IRefreshSupport
    {
        private DateTime _compensationsRefreshTime = DateTime.MinValue;
        private readonly List<SimpleCompensationDTO> _compensations = new List<SimpleCompensationDTO>();
        private readonly object _syncLock = new object();

        public IReadOnlyList<SimpleCompensationDTO> GetCompensations()
        {
            lock (_syncLock)
            {
                return _compensations.ToList();
            }
        }

        public IReadOnlyList<SimpleCompensationDTO> GetAvailableCompensations()
        {
            lock (_syncLock)
            {
                // A compensation counts as available only when its trigger parameter list is null
                // or empty; those with trigger parameters are matched by the trigger handler's
                // filtering instead.
                return _compensations
                   .Where(comp => comp.TriggerParams == null || comp.TriggerParams.Count == 0)
                   .ToList();
            }
        }

        public IReadOnlyList<SimpleCompensationDTO> GetAvailableCompensationsForDisplay()
        {
            lock (_syncLock)
            {
                // Uses the same availability rule and also drops any compensation that carries a
                // TurboWinBooster currency.
                return _compensations
                    .Where(comp => (comp.TriggerParams == null || comp.TriggerParams.Count == 0) && !comp.HasCurrency(CurrencyType.TurboWinBooster))
                    .ToList();
            }
        }

        public void ForgetCompensation(SimpleCompensationDTO compensation)
        {
            lock (_syncLock)
            {
                // Matches by Id rather than by reference, so an entry copied out by
                // GetCompensations still removes the stored one; an unknown Id is ignored.
                var toRemove = _compensations.FirstOrDefault(c => c.Id == compensation.Id);

                if (toRemove != null)
                {
                    _compensations.Remove(toRemove);
                }
            }
        }

        public DateTime LastRefresh => _compensationsRefreshTime;

        public void ResetData()
        {
            _compensationsRefreshTime = DateTime.MinValue;
            lock (_syncLock)
            {
                _compensations.Clear();
            }
        }

        public void UpdateCompensations(CompensationsResponse compensations)
        {
            lock (_syncLock)
            {
                // The refresh time is stamped even when the response or its list is null, which
                // leaves the store empty but marked as refreshed.
                _compensationsRefreshTime = DateTime.Now;
                _compensations.Clear();
                if (compensations != null && compensations.Compensations != null)
                {
                    foreach (var compensation in compensations.Compensations)
                    {
                        _compensations.Add(compensation);
                    }
                }
            }
        }

        public void AddNewCompensations(List<SimpleCompensationDTO> compensations)
        {
            lock (_syncLock)
            {
                foreach (var compensationGift in compensations)
                {
                    // The Id check runs against the list as it grows, so duplicate Ids inside the
                    // incoming batch are added once; e.g. incoming Ids 5, 5, 6 over a stored 6 add
                    // a single 5.
                    if (_compensations.All(e => e.Id != compensationGift.Id))
                    {
                        _compensations.Add(compensationGift);
                    }
                }
            }
        }
    }
}
