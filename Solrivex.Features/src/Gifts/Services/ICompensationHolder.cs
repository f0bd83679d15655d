/*
 * Holds the list of compensation gifts, replaced from a server compensation list response, with
 * refresh through IRefreshSupport.
 */
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Gift.Dto;

namespace Solrivex.Features.Gifts.Services
{
    public interface ICompensationHolder : IRefreshSupport
    {
        void UpdateCompensations( CompensationListResponse compensations );
        List< CompensationGift > Compensations { get; }
    }
}
