/*
 * Holds one loading screen entry read from JSON: the scene URL, its start and end time, and the
 * local path of the downloaded scene.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Features.LoadingScreen
{
	public class LoadingScreenConfig
	{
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
