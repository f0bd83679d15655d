/*
 * Holds a timestamped log line saved with a test run, stored as compact JSON of a (Time, Log)
 * tuple and rebuilt from that JSON by Deserialize.
 */
using Solrivex.Network.Api;
using Newtonsoft.Json;
using System;

namespace Solrivex.Dev.TestSuite.Logs
{
    public class TestLogEntry : ISavedData
    {
        public DateTime Time { get; set; }
        public string Log { get; set; }

        public string Serialize()
        {
            var tuple = new Tuple<DateTime, string>(Time, Log);

            return JsonConvert.SerializeObject(tuple, Formatting.None);
        }

        public static TestLogEntry Deserialize(string data)
        {
            // Expects the Item1/Item2 tuple shape that Serialize writes.
            Tuple<DateTime, string> touchHack = JsonConvert.DeserializeObject<Tuple<DateTime, string>>(data);

            return new TestLogEntry
            {
                Time = touchHack.Item1,
                Log = touchHack.Item2
            };
        }
    }
}
