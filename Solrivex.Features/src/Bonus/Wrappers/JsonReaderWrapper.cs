/*
 * Adapts Pulse's JsonReader to the engine's IJsonReader, which the controller's configuration
 * reader uses.
 */
using System.Collections.Generic;
using System.IO;
using MinigameEngine.Configuration;
using Pulse.Json;

namespace Solrivex.Features.Bonus.Wrappers
{
    /// <summary>
    /// Json reader wrapper, implements unified interface for reader
    /// </summary>
    public class JsonReaderWrapper : IJsonReader
    {
        private readonly JsonReader _reader;
        /// <inheritdoc />
        public JsonReaderWrapper()
        {
            _reader = new JsonReader();
        }

        /// <inheritdoc />
        public Dictionary<string, object> Read(Stream stream)
        {
            // The as cast yields null when the parsed root is not a Dictionary<string, object>.
            return _reader.Read(stream) as Dictionary<string, object>;
        }
    }
}
