/*
 * Component configuration that adds ZipName, read from the JSON "MobileZip" key, to the base
 * component settings.
 */
using System.Collections.Generic;
using MinigameEngine.Utils;

namespace MinigameEngine.Configuration.Elements
{
    public class SceneProviderConfiguration : ComponentConfiguration
    {
        public string ZipName { get; private set; }

        public SceneProviderConfiguration(Dictionary<string, object> json) : base(json)
        {
            ZipName = json.GetValue<string>("MobileZip");
        }
    }
}
