/*
 * An empty type, so under default Newtonsoft settings any JSON members bound to it are ignored.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Batching.Dto
{
    public class JsonMap
    {
    }
}
