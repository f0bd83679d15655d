/*
 * Records when a back key was handled and round-trips only that time through JSON.
 */
using System;
using Solrivex.Network.Api;
using Newtonsoft.Json;

namespace Solrivex.Dev.TestSuite
{
	public class TestBackKeyHandleEntry : ISavedData
	{
		public DateTime Time { get; set;}

		public string Serialize()
		{
			return JsonConvert.SerializeObject(Time);
		}

		public static TestBackKeyHandleEntry Deserialize(string data)
		{
			return new TestBackKeyHandleEntry
			{
				Time = JsonConvert.DeserializeObject<DateTime>(data)
			};
		}
	}
}
