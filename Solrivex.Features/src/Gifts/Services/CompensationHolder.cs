/*
 * Holds the latest compensation gift list and the time it was last refreshed. UpdateCompensations
 * replaces the whole list under a lock on the list and stamps DateTime.Now. ResetData empties the
 * list and sets the time back to DateTime.MinValue. Compensations returns the live list object
 * itself, so readers share it with these methods.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Gift.Dto;

namespace Solrivex.Features.Gifts.Services
{
    public class CompensationHolder: ICompensationHolder
    {
        /// <summary>
        /// DateTime.MinValue marks a holder that has not been refreshed since creation or reset.
        /// </summary>
        private DateTime _compensationsRefreshTime = DateTime.MinValue;
        private readonly List<CompensationGift> _compensations = new List<CompensationGift>();

        public List<CompensationGift> Compensations { get { return _compensations; } }

        public DateTime LastRefresh { get { return _compensationsRefreshTime; } }

        public void ResetData()
        {
            _compensationsRefreshTime = DateTime.MinValue;
            lock (_compensations)
            {
                _compensations.Clear();
            }
        }

        public void UpdateCompensations(CompensationListResponse compensations)
        {
            lock (_compensations)
            {
                _compensationsRefreshTime = DateTime.Now;
                _compensations.Clear();

                // A null response or null Gifts leaves the list empty but still updates the
                // refresh time. For example, passing null sets LastRefresh to now with zero
                // compensations.
                var gifts = compensations?.Gifts;
                if (gifts != null)
                {
                    foreach (var compensationGift in gifts)
                    {
                        _compensations.Add(compensationGift);
                    }
                }
            }
        }
    }
}
