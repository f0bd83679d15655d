/*
 * Posts one fixed data-warehouse row as JSON to a fixed event endpoint and throws if the reply
 * status is not successful. SendRequest fills a DataTypesDwh with a table name, a comma-separated
 * name:type schema and a single row. It serializes that object with the instance's JsonSerializer
 * and sends it through a client taken from the factory passed in.
 */
using Solrivex.Network;
using SlotTestEngine.Dto;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using Solrivex.Network.Http;

namespace SlotTestEngine.Utils
{
    public class HttpUtils
    {
        private string _serviceUri;
        private JsonSerializer serializerJson = new JsonSerializer();
        private readonly IHttpClientFactory _factory;

        public async Task SendRequest(IHttpClientFactory httpClientFactory)
        {
            this._serviceUri = "https://203.0.113.10:9091/event/json";
            // The client is disposed when the using block ends, which happens only after the
            // awaited send completes.
            using (var httpClient = httpClientFactory.CreateHttpClient())
            {
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("X-Solrivex-Token", "YOUR_API_TOKEN");
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json");

                var tester = new DataTypesDwh();
                tester.TableName = "new_test_table";
                tester.Schema = "sent_ts:timestamp,user_id:integer,email:string,field1:string,field2:string,field3:float";
                List<object> row = new List<object>();
                List<List<object>> _list2 = new List<List<object>>();

                // The values must follow the schema's column order: timestamp text, integer id,
                // email, two strings, then a float.
                row.Add("1971-02-03 00:00:00");
                row.Add(155);
                row.Add("user@mail.example");
                row.Add("Yohoo");
                row.Add("Yohoo");
                row.Add(121.1);
                _list2.Add(row);
                tester.RowsDataList = _list2;

                string requestJson = this.serializerJson.Serialize(tester);

                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, this._serviceUri);
                // StringContent sets the body's own Content-Type to application/json with UTF-8
                // encoding.
                request.Content = new StringContent(requestJson, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await httpClient.SendAsync(request);
                // Throws HttpRequestException for any non-2xx status, so a failed upload surfaces
                // to the awaiting caller.
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
