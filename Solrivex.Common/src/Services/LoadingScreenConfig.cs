/*
 * Holds one loading-screen entry read from JSON: a scene location, a scene path, and start and end
 * times.
 */
using Newtonsoft.Json;
using System;


namespace Solrivex.Common.Services {

    internal class LoadingScreenConfig {

        [JsonProperty("sceneUrl")]
        public string SceneUrl;
        [JsonProperty("startDate")]
        public DateTime StartDate;
        [JsonProperty("endDate")]
        public DateTime EndDate;
        [JsonProperty("scenePath")]
        public string ScenePath;
    }
}
