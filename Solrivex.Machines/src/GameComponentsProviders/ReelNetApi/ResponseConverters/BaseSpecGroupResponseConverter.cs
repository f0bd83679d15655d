/*
 * Maps a base spec group DTO to its internal form by copying only its Type into a new
 * InternalBaseSpecGroup, so no other field is carried over.
 */
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    public class BaseSpecGroupResponseConverter : IResponseConverter<BaseSpecGroupDTO, InternalBaseSpecGroup>
    {
        public InternalBaseSpecGroup ConvertObject(BaseSpecGroupDTO obj)
        {
            var specGroup = new InternalBaseSpecGroup
            {
              Type = obj.Type
            };

            return specGroup;
        }
    }
}
