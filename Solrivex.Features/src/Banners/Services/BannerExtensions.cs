/*
 * Extension methods that copy a banner's or a scene resource's key/value parameters into a new
 * string dictionary, and that read the banner's "room" parameter as an integer. A null parameter
 * collection gives an empty dictionary. Entries are written by indexer rather than Add, so a
 * repeated key keeps its last value instead of throwing.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Banners.Services
{
    public static class BannerExtensions
    {
        private const string ParamRoom = "room";

        public static IDictionary<string, string> GetParameters(this SceneResourceDTO sceneResource)
        {
            if (sceneResource.ActionParams == null)
                return new Dictionary<string, string>();

            var map = new Dictionary<string, string>();
            foreach (var param in sceneResource.ActionParams)
            {
                map[param.Key] = param.Value;
            }

            return map;
        }

        public static IDictionary<string, string> GetParameters(this AdsBannerDTO banner)
        {
            if (banner.Params == null)
                return new Dictionary<string, string>();

            var map = new Dictionary<string, string>();
            foreach (var param in banner.Params)
            {
                map[param.Key] = param.Value;
            }

            return map;
        }

        /// <summary>
        /// Returns -1 when "room" is missing or is not a valid int: "12" gives 12, while "abc"
        /// gives -1.
        /// </summary>
        public static int GetRoom(this AdsBannerDTO banner)
        {
            var pars = GetParameters(banner);
            int room;

            if (pars.ContainsKey(ParamRoom) && int.TryParse(pars[ParamRoom], out room))
            {
                return room;
            }

            return -1;
        }
    }
}
