/*
 * Has no members, so with default settings Newtonsoft.Json ignores the fields of the JSON object.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class JsonMap
    {
    }
}
