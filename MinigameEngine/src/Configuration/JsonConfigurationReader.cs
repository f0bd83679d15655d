/*
 * Turns a JSON stream into a BonusConfiguration. The constructor parses the whole stream at once
 * through the supplied IJsonReader. Read then builds one RoundConfiguration per Rounds entry and
 * one ResourcesConfiguration per SharedResources entry from that dictionary.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Utils;

namespace MinigameEngine.Configuration
{
    public class JsonConfigurationReader
    {
        private readonly Dictionary<string, object> _json;

        /// <param name="stream">Gets json stream</param>
        /// <param name="reader">Object must read json from stream into Dictionary. Sub dictionaries placed inside by key</param>
        public JsonConfigurationReader(Stream stream, IJsonReader reader)
        {
            _json = reader.Read(stream);
        }
        
        public BonusConfiguration Read()
        {
            var roundItems = _json.GetValue<IEnumerable<object>>(ConfigConstants.Rounds);
            // Each entry is cast with as, so an entry that is not a dictionary reaches
            // RoundConfiguration as null.
            var rounds =
                roundItems.Select(el => new RoundConfiguration(el as Dictionary<string, object>)).ToList();

            var sharedResourceItems = _json.GetValue<IEnumerable<object>>(ConfigConstants.SharedResources);
            // A null SharedResources value yields an empty list instead of failing.
            var resources = sharedResourceItems == null ?
                        new List<ResourcesConfiguration>() : sharedResourceItems.Select(r => new ResourcesConfiguration(r as Dictionary<string, object>)).ToList();

            var bonusConfig = new BonusConfiguration(null, rounds, resources);
			return bonusConfig;
        }
    }
}
