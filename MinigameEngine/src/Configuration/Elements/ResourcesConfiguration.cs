/*
 * Reads one resource entry from a parsed JSON dictionary, taking the zip name from MobileZip, the
 * scene name from MobileScene and the name from Name, all as strings.
 */
using System.Collections.Generic;
using MinigameEngine.Utils;
namespace MinigameEngine.Configuration.Elements
{
    public class ResourcesConfiguration
    {
        public ResourcesConfiguration(Dictionary<string, object> json)
        {
            ZipName = json.GetValue<string>(ConfigConstants.ZipName);
            SceneName = json.GetValue<string>(ConfigConstants.SceneName);
            Name = json.GetValue<string>(ConfigConstants.ResourceName);
        }

        public string ZipName { get; private set;}
        public string SceneName { get; private set; }
        public string Name { get; private set; }
    }
}
