/*
 * A refreshable holder of a single campaign DTO that callers can read or replace.
 */
using Solrivex.Common.Services;
using Solrivex.Network.Api.CampaignApi.Dto;

namespace Solrivex.Features.Login.Initialization
{
   public interface ICampaignHolder : IRefreshSupport
   {
      CampaignDTO Campaign { get; set; }
   }
}
