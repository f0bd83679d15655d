/*
 * Uploads a recorded test to an HTTP endpoint as one multipart form. Slot id, name and device info
 * go as text fields, and the test bytes are split into numbered attachment parts. The returned
 * string is the new test's id on success, the server's error message on a failed status, or error
 * text built from the exception.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MetroLog;

namespace Solrivex.Dev.TestSuite.Api
{
    public class AddTestResponse
    {
        [JsonProperty("status")]
        public string Status;

        [JsonProperty("result")]
        public AddTestResult Result;

        [JsonProperty("errorMessage")]
        public string ErrorMessage;
    }

    /// <summary>
    /// Parsed only for non-success statuses; here result is a plain string rather than an
    /// AddTestResult.
    /// </summary>
    public class AddTestErrorResponse
    {
        [JsonProperty("status")]
        public string Status;

        [JsonProperty("result")]
        public string Result;

        [JsonProperty("errorMessage")]
        public string ErrorMessage;
    }

    public class AddTestResult
    {
        [JsonProperty("id")]
        public string Id;

        [JsonProperty("uri")]
        public string Uri;
    }

    public class TestApiService
    {
        private readonly string _uploaderName;
        private readonly string _serviceUri;

        private const int MaxContentSize = 8192;

        public TestApiService(string serviceUri)
        {
            _serviceUri = serviceUri;
        }

        /// <summary>
        /// Callers get a string in every case and must tell an id from an error message themselves.
        /// </summary>
        public async Task<string> UploadTest(string slotId, string deviceInfo, string testName, byte[] testInfo)
        {
            try
            {
                return await UploadTestInternal(slotId, deviceInfo, testName, testInfo).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return "Error during uploading " + _uploaderName + ": " + e.Message;
            }
        }

        private async Task<string> UploadTestInternal(string slotId, string deviceInfo, string testName, byte[] testData)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                var content = new MultipartFormDataContent()
                {
                    { new StringContent(slotId),               "slot_id" },
                    { new StringContent(testName),            "name" },
                    { new StringContent(deviceInfo), "device_info" }
                };

                // Splits the bytes into parts of at most 8192 bytes, named by i / 8192. Example:
                // 20000 bytes give attachments_0 and attachments_1 of 8192 bytes each and
                // attachments_2 of 3616 bytes. An empty array adds no attachment parts.
                for (int i = 0; i < testData.Length; i += MaxContentSize)
                {
                    content.Add(new ByteArrayContent(testData, i, Math.Min(MaxContentSize, testData.Length - i)), "attachments_" + (i / MaxContentSize));
                }

                var response = await httpClient.PostAsync(_serviceUri, content).ConfigureAwait(false);
                
                var contentString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                return response.IsSuccessStatusCode
                    ? JsonConvert.DeserializeObject<AddTestResponse>(contentString).Result.Id
                    : JsonConvert.DeserializeObject<AddTestErrorResponse>(contentString).ErrorMessage;
            }
        }
    }
}
