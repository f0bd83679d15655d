/*
 * Defines two kinds of saved traffic entries and their text form. An OperationMark is a compact
 * JSON (type, serial number) tuple. A ResponseRequestPair is nested JSON holding the request, the
 * response and a time, and it stores each object's assembly-qualified type name beside its JSON so
 * Deserialize can rebuild the original types.
 */
using Solrivex.Network.Api;
using Newtonsoft.Json;
using System;

namespace Solrivex.Dev.RequestSaver
{
    public class OperationMark : IOperationMark, ISavedData
    {
        public OperationMark(string operationType, uint serialNumber)
        {
            OperationType = operationType;
            OperationSerialNumber = serialNumber;
        }

        public string OperationType { get; }
        public uint OperationSerialNumber { get; }

        /// <summary>
        /// Example: type "X" with serial 3 becomes {"Item1":"X","Item2":3}.
        /// </summary>
        public string Serialize()
        {
            return SerializeObject(new Tuple<string, uint>(OperationType, OperationSerialNumber));
        }

        public static ISavedData Deserialize(string data)
        {
            var x = (Tuple<string, uint>)DeserializeObject(typeof(Tuple<string, uint>), data);
            return new OperationMark(x.Item1, x.Item2);
        }

        private static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.None);
        }

        private static object DeserializeObject(Type type, string serializedObject)
        {
            return JsonConvert.DeserializeObject(serializedObject, type);
        }
    }

    public class ResponseRequestPair : IRequestResponsePair, ISavedData
    {
        public ResponseRequestPair(object request, object response, DateTime? time)
        {
            Request = request;
            Response = response;
            Time = time;
        }

        public DateTime? Time { get; }
        public object Request { get; }
        public object Response { get; }

        /// <summary>
        /// Builds three layers. The request and the response each become a JSON (type name,
        /// indented JSON) tuple, Time becomes JSON, and these three strings are wrapped in one more
        /// JSON tuple. Request must not be null, because GetType is called on it; a null Response
        /// is written with type name "null".
        /// </summary>
        public string Serialize()
        {
            var requestTypeFullName = Request.GetType().AssemblyQualifiedName;
            var serializedRequest = SerializeObject(Request);

            var responseTypeFullName = Response == null ? "null" : Response.GetType().AssemblyQualifiedName;
            var serializedResponse = SerializeObject(Response);

            var x = new Tuple<string, string, string>(
                SerializeObject(new Tuple<string, string>(requestTypeFullName, serializedRequest)),
                SerializeObject(new Tuple<string, string>(responseTypeFullName, serializedResponse)),
                SerializeObject(Time));

            return SerializeObject(x);
        }

        public static IRequestResponsePair Deserialize(string data)
        {
            var requestAndResponse = (Tuple<string, string, string>)DeserializeObject(typeof(Tuple<string, string, string>).FullName, data);
            var serializedRequest = (Tuple<string, string>)DeserializeObject(typeof(Tuple<string, string>).FullName, requestAndResponse.Item1);
            var request = DeserializeObject(serializedRequest.Item1, serializedRequest.Item2);

            var serializedResponse = (Tuple<string, string>)DeserializeObject(typeof(Tuple<string, string>).FullName, requestAndResponse.Item2);
            var response = DeserializeObject(serializedResponse.Item1, serializedResponse.Item2);

            var time = (DateTime?)DeserializeObject(typeof(DateTime).FullName, requestAndResponse.Item3);

            return new ResponseRequestPair(request, response, time);
        }

        private static string SerializeObject(object obj)
        {
            // This "null" text matches the sentinel that DeserializeObject checks when reading
            // back.
            if (obj == null) return "null";

            return JsonConvert.SerializeObject(obj, Formatting.Indented);
        }

        private static object DeserializeObject(string typeName, string serializedObject)
        {
            // The "null" sentinel or a missing string gives null without calling the parser.
            if (typeName == "null" || serializedObject == null) return null;

            // Request and response names are assembly-qualified, so Type.GetType can find types
            // from other assemblies.
            var type = Type.GetType(typeName);
            return JsonConvert.DeserializeObject(serializedObject, type);
        }
    }
}
