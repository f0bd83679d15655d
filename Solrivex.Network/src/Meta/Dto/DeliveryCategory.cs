/*
 * Three lower-case snake_case string constants for delivery categories, read directly by callers.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Meta.Dto
{
    public static class DeliveryCategory
    {
        public const string Curbside = "curbside";
        public const string HomeDelivery = "home_delivery";
        public const string InStore = "in_store";
    }
}
