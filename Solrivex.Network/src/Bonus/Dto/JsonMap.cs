/*
 * An empty type in the bonus namespace, so under default Newtonsoft settings it binds no JSON
 * members.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class JsonMap
    {
    }
}
