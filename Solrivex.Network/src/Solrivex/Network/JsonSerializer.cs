/*
 * Implements ISerializer with Newtonsoft.Json. Serialize and the typed Deserialize overloads use
 * default settings, and the stream overload reads the whole stream into a string first.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Solrivex.Network
{
    public class JsonSerializer : ISerializer
    {
        public T Deserialize<T>(Stream stream)
        {
            // Disposing the StreamReader also closes the caller's stream.
            using (var sr = new StreamReader(stream))
            {
                return Deserialize<T>(sr.ReadToEnd());
            }
        }

        public T Deserialize<T>(string strData)
        {
            return (T) Deserialize(typeof (T), strData);
        }

        public object Deserialize(Type type, string strData)
        {
            return JsonConvert.DeserializeObject(strData, type);
        }


        /// <summary>
        /// In the settings used here, the last TypeNameHandling assignment, None, takes effect and
        /// null values are skipped. ErrorHandler marks every error as handled, so Json.NET skips
        /// the failing member instead of throwing.
        /// </summary>
        public object DeserializeWithoutError(Type type, string strData)
        {
            var settings = new JsonSerializerSettings {TypeNameHandling = TypeNameHandling.Auto};
            settings.NullValueHandling = NullValueHandling.Ignore;
            settings.TypeNameHandling = TypeNameHandling.None;
            settings.Formatting = Formatting.Indented;
            settings.Error += ErrorHandler;

            return JsonConvert.DeserializeObject(strData, type, settings);
        }

        void ErrorHandler(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
        {
            e.ErrorContext.Handled = true;
        }

        public string Serialize(object dto)
        {
            return JsonConvert.SerializeObject(dto);
        }
    }
}
