/*
 * Declares no fields, so deserializing into it keeps none of the JSON object's keys.
 */
namespace Solrivex.Network.Api.Competition.Dto
{
    public class JsonMap 
    {

    }
}
