/*
 * Reads and replaces a user's tags through an HTTP API. Both public calls map the stage name to a
 * one-letter code and send it with the token as X-BoApi headers on the shared HttpClient. Each
 * then unwraps the Result list of a GetTagsResponse. A non-success status or any exception gives
 * null, so callers only see whether a list came back. Reading sends a GET with as_json=true;
 * updating sends a multipart POST to the separate modify URL.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MetroLog;
using System.Threading.Tasks;
using Solrivex.Network.Http;

namespace Solrivex.Dev.TestSuite.Api
{
    public class TagsApiService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SlotService");
        private readonly string _uploaderName;
        private readonly string _serviceUri;
        private readonly string _modifyUrl;
        private readonly System.Net.Http.HttpClient _httpClient;

        private const int MaxContentSize = 8192;

        public TagsApiService(string serviceUri, string modifyUrl, IHttpClientFactory clientFactory)
        {
            _modifyUrl = modifyUrl;
            _serviceUri = serviceUri;
            // One client from the factory is reused for every request this instance sends.
            _httpClient = clientFactory.CreateHttpClient();
        }

        /// <summary>
        /// Returns null on failure; the cause appears only in the logs written by GetTagsInternal.
        /// </summary>
        public async Task<List<GetTagsResult>> GetTags(string token, string stage)
        {
            try
            {
                return await GetTagsInternal(token, stage).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// UpdateTagsInternal has no handler of its own, so any exception from building or sending
        /// the request ends here as null, including header values rejected by Headers.Add.
        /// </summary>
        public async Task<List<GetTagsResult>> UpdateTags(List<string> newTags, string userId, string token, string stage)
        {
            try
            {
                return await UpdateTagsInternal(newTags, userId, token, stage).ConfigureAwait(false);
            }
            catch(Exception e)
            {
                return null;
            }
        }

        private async Task<List<GetTagsResult>> GetTagsInternal(string token, string stage)
        {
            string stageName = "A";

            // Stage2, Stage3 and Stage4 map to B, C and D; any other value, including null or
            // Stage1, falls to the default and sends A.
            switch (stage)
            {
                case "Stage2":
                    stageName = "B";
                    break;

                case "Stage3":
                    stageName = "C";
                    break;

                case "Stage4":
                    stageName = "D";
                    break;

                default:
                    stageName = "A";
                    break;
            }


            var builder = new UriBuilder(_serviceUri);

            // Replaces any query already present in the service URI rather than appending to it.
            builder.Query = "as_json=true";

            Log.Info("!!!DEBUG SEND REQUEST TO:" + builder.Uri);

            Log.Info("!!!DEBUG STAGE:" + stageName);

            try
            {
                using(var request = new System.Net.Http.HttpRequestMessage())
                {
                    // TryAddWithoutValidation adds the token and stage without format checks and
                    // does not throw on odd values.
                    request.Headers.TryAddWithoutValidation("X-BoApi-Token", token);
                    request.Headers.TryAddWithoutValidation("X-BoApi-Stage", stageName);

                    request.RequestUri = builder.Uri;
                    request.Method = System.Net.Http.HttpMethod.Get;

                    var response = await _httpClient.SendAsync(request).ConfigureAwait(false);

                    Log.Info("!!!DEBUG RESPONSE:" + response);

                    var contentString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    // The body is read before the status check. On success only Result is
                    // returned, and Status and ErrorMessage are ignored.
                    return response.IsSuccessStatusCode
                    ? JsonConvert.DeserializeObject<GetTagsResponse>(contentString).Result
                        : null;
                }
            }
            catch (Exception e)
            {
                // Logs up to five levels of inner exception; once the chain ends, each ?. chain
                // yields null, so the missing levels log only their prefix.
                Log.Info("!!!DEBUG ERROR:" + e.Message);
                Log.Info("!!!DEBUG ERROR IN:" + e.InnerException?.Message);
                Log.Info("!!!DEBUG ERROR IN IN:" + e.InnerException?.InnerException?.Message);
                Log.Info("!!!DEBUG ERROR IN IN IN:" + e.InnerException?.InnerException?.InnerException?.Message);
                Log.Info("!!!DEBUG ERROR IN IN IN IN:" + e.InnerException?.InnerException?.InnerException?.InnerException?.Message);
                Log.Info("!!!DEBUG ERROR IN IN IN IN IN:" + e.InnerException?.InnerException?.InnerException?.InnerException?.InnerException?.Message);
                return null;
            }
        }

        private async Task<List<GetTagsResult>> UpdateTagsInternal(List<string> newTags, string userId, string token, string stage)
        {
            string stageName = "A";

            // Same stage mapping as in GetTagsInternal.
            switch (stage)
            {
                case "Stage2":
                    stageName = "B";
                    break;

                case "Stage3":
                    stageName = "C";
                    break;

                case "Stage4":
                    stageName = "D";
                    break;

                default:
                    stageName = "A";
                    break;
            }

            var builder = new UriBuilder(_modifyUrl);
            // The user id goes in the "id" part, and each tag gets its own part named "tags[]" so
            // the form carries a list; an empty list sends only the id.
            var content = new System.Net.Http.MultipartFormDataContent()
            {
                { new System.Net.Http.StringContent(userId), "id" },
            };

            foreach (var tag in newTags)
            {
                content.Add(new System.Net.Http.StringContent(tag), "tags[]");
            }

            using (var request = new System.Net.Http.HttpRequestMessage())
            {
                request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("text/javascript"));
                request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("*/*"));

                request.Headers.AcceptLanguage.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("en-Us"));
                request.Headers.AcceptLanguage.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("en"));

                // Unlike the GET path, Headers.Add validates the values and throws on a malformed
                // one, which UpdateTags turns into null.
                request.Headers.Add("X-BoApi-Token", token);
                request.Headers.Add("X-BoApi-Stage", stageName);

                request.RequestUri = builder.Uri;
                request.Method = System.Net.Http.HttpMethod.Post;

                request.Content = content;

                var response = await _httpClient.SendAsync(request).ConfigureAwait(false);

                var contentString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                return response.IsSuccessStatusCode
                    ? JsonConvert.DeserializeObject<GetTagsResponse>(contentString).Result
                    : null;
            }
        }
    }

    /// <summary>
    /// JSON envelope returned by both calls; this class reads only Result.
    /// </summary>
    public class GetTagsResponse
    {
        [JsonProperty("status")]
        public string Status;

        [JsonProperty("result")]
        public List<GetTagsResult> Result;

        [JsonProperty("errorMessage")]
        public string ErrorMessage;
    }

    /// <summary>
    /// One tag as the service returns it: a numeric id and a text value.
    /// </summary>
    public class GetTagsResult
    {
        [JsonProperty("id")]
        public int Id;

        [JsonProperty("value")]
        public string Value;
    }
}
