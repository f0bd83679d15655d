/*
 * Exposes Pulse's JsonReader as IJsonReader. It returns null whenever the parsed result is not a
 * Dictionary<string, object>.
 */
using System.Collections.Generic;
using MinigameEngine.Configuration;
using Pulse.Json;

namespace Solrivex.Machines.Bonus.Wrappers
{
    public class JsonReaderWrapper : IJsonReader
    {
        private readonly JsonReader _reader;

        public JsonReaderWrapper()
        {
            _reader = new JsonReader();
        }

        public Dictionary<string, object> Read(System.IO.Stream stream)
        {
            return _reader.Read(stream) as Dictionary<string, object>;
        }
    }
}
