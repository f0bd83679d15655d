/*
 * Holds the data for one social share: texts, image, gift details and extra parameters.
 * SupportsOpenGraph starts as true. AddParam prefixes each key with the current FbNamespace, so
 * namespace "game" with key "level" is stored as "game:level". Changing FbNamespace later doesn't
 * rename keys already added.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Social
{
    public class SharingConfig
    {
        public SharingConfig(string fbNamespace)
        {
            this.FbNamespace = fbNamespace;
            this.Params = new Dictionary<string, string>();
        }

        public bool SupportsOpenGraph { get; set; } = true;

        /// <summary>
        /// Add parameter in a correct namespace.
        /// </summary>
        public void AddParam(string key, string value)
        {
            this.Params[this.FbNamespace + ":" + key] = value;
        }
        public string FbNamespace { get; set; }

        public string ActionName { get; set; }

        public string ObjectParamName { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
        public string Caption { get; set; }

        public string ImageUrl { get; set; }

        public string GiftToken { get; set; }

        public Dictionary<string, string> Params { get; private set; }
        public string GiftCount { get; set; }
        public string SharingType { get; set; }
    }
}
