/*
 * An empty class with only a public parameterless constructor and no fields.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class JsonMap
    {
        public JsonMap() {}
    }
}
