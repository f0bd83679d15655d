/*
 * Maps a jackpot spec group DTO to an InternalJackpotsSpecGroup. Null entries are dropped from
 * both value lists, and a missing TargetCollectCount defaults to 0.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    internal class JackpotsSpecGroupResponseConverter : IResponseConverter<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>
    {
        public InternalJackpotsSpecGroup ConvertObject(JackPotsSpecGroupDTO jackpotsSpecGroup)
        {
            return new InternalJackpotsSpecGroup
            {
                JackPotValues = jackpotsSpecGroup.DJackPotValues.Where(v => v.HasValue).Select(v => v.GetValueOrDefault()).ToList(),
                JackPotInitialValues = jackpotsSpecGroup.DJackPotInitialValues?.Where(v => v.HasValue).Select(v => v.GetValueOrDefault()).ToList(),
                TargetCollectCount = jackpotsSpecGroup.TargetCollectCount.GetValueOrDefault()
            };
        }
    }
}
