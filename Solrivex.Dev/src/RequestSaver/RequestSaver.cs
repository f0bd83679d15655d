/*
 * Records service requests and responses per service name, interleaved with numbered operation
 * marks, and serializes the whole record to one JSON string. SaveRequest and MarkOperation append
 * to shared collections under one lock, and each saved pair is also forwarded to the test suite
 * service. Serialize snapshots the operation order and turns every saved entry into its type name
 * plus a Base64 string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solrivex.Dev.TestSuite;
using Solrivex.Network.Api;
using Newtonsoft.Json;

namespace Solrivex.Dev.RequestSaver
{
	public class RequestSaver : IRequestSaver
	{
		private readonly ITestSuiteService _testSuiteService;

		/// <summary>
		/// Each operation name paired with how many times it had been marked at that point, in call
		/// order.
		/// </summary>
		private readonly List<Tuple<string, uint>> _operationsOrder = new List<Tuple<string, uint>>();

		private readonly Dictionary<string, List<ISavedData>> _serviceNameSavedDataDict =
			new Dictionary<string, List<ISavedData>>();

		private readonly object _lockObject = new object();

		public RequestSaver(ITestSuiteService testSuiteService)
		{
			_testSuiteService = testSuiteService;
		}

		public void SaveRequest(string serviceName, object request, object response)
		{
			lock (_lockObject)
			{
				if (!_serviceNameSavedDataDict.TryGetValue(serviceName, out var savedData))
				{
					savedData = new List<ISavedData>();
					_serviceNameSavedDataDict.Add(serviceName, savedData);
				}

				savedData.Add(new ResponseRequestPair(request, response, DateTime.UtcNow));
				// A second pair with its own timestamp is passed on, so the stored and forwarded
				// objects are distinct.
				_testSuiteService.AddResponseRequestPair(serviceName, new ResponseRequestPair(request, response, DateTime.UtcNow));
			}
		}

		public void MarkOperation(string assemblyQualifiedOperationName)
		{
			lock (_lockObject)
			{
				// The counter is the name's earlier occurrences plus one: marking A, B, then A
				// yields (A,1), (B,1), (A,2).
				var operationCounter = _operationsOrder.Count((nameNumberPair) => nameNumberPair.Item1 == assemblyQualifiedOperationName);

				operationCounter += 1;

				_operationsOrder.Add(new Tuple<string, uint>(assemblyQualifiedOperationName, (uint) operationCounter));

				// The mark goes only into lists of services already seen; a service first saved
				// later holds none of the earlier marks.
				foreach (var keyValuePair in _serviceNameSavedDataDict)
				{
					keyValuePair.Value.Add(new OperationMark(assemblyQualifiedOperationName, (uint) operationCounter));
				}
			}
		}

		public string Serialize()
		{
			Tuple<List<Tuple<string, uint>>, Dictionary<string, List<Tuple<string, string>>>> toSerialize;
			lock (_lockObject)
			{
				// Both parts are built inside the lock, so JSON writing outside it sees no later
				// changes; the nested lock in the helper is reentrant.
				toSerialize = Tuple.Create(new List<Tuple<string, uint>>(_operationsOrder), SerializeRequestsResponses());
			}

			var serialized = SerializeObject(toSerialize.GetType(), toSerialize);
			return serialized;
		}

		private Dictionary<string, List<Tuple<string, string>>> SerializeRequestsResponses()
		{
			lock (_lockObject)
			{
				var dictionaryToRet = new Dictionary<string, List<Tuple<string, string>>>();

				foreach (var savedDataKeyValue in _serviceNameSavedDataDict)
				{
					var key = savedDataKeyValue.Key;
					var serviceRequestsResponses = savedDataKeyValue.Value;

					var newList = new List<Tuple<string, string>>();
					dictionaryToRet.Add(key, newList);

					foreach (var serviceRequestResponse in serviceRequestsResponses)
					{					
						// Each entry becomes its assembly-qualified type name and its own
						// serialized text as UTF-8 Base64; for example "hi" becomes "aGk=".
						newList.Add(new Tuple<string, string>(serviceRequestResponse.GetType().AssemblyQualifiedName, EncodeToBase64(serviceRequestResponse.Serialize())));
					}
				}

				return dictionaryToRet;
			}
		}

		private string SerializeObject(Type objType, object obj)
		{
			return JsonConvert.SerializeObject(obj, Formatting.None);
		}

		private string EncodeToBase64(string toEncode)
		{
			var toEncodeAsBytes = Encoding.UTF8.GetBytes(toEncode);
			return Convert.ToBase64String(toEncodeAsBytes);
		}
	}
}
