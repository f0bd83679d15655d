/*
 * Declares a named slot panel that animates currency from a list of MapEntryStringValueDTO
 * parameters and shows a feature open toast.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.FeatureSystem
{
    public interface ISlotPanel: IFeatureNameHolder
    {
        Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams);
        void FeatureOpenToast();
    }
}
