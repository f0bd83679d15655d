/*
 * Extension methods that send form posts to the Facebook Graph API with HttpClient, using the
 * session's access token. ShareOnFeed posts a link, optionally with a message, to the user's feed
 * once publish permissions are granted. ShareAction posts an Open Graph action object. Each method
 * logs the raw reply and retries once when the reply says the object URL could not be resolved. A
 * post counts as a success only when the parsed reply has a non-blank id. Failures return false,
 * except that ShareAction rethrows FacebookUnauthorizedCallException.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Network;
using MetroLog;
using Newtonsoft.Json;

namespace Solrivex.Common.Social
{
    public static class SharingExtension
    {
        const string GraphRequestBaseUrl = "https://graph.facebook.com/v2.12/";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(SharingExtension));

        /// <summary>
        /// Returns false without posting when permissions are refused. retry counts attempts
        /// already made and starts at 0.
        /// </summary>
        public static async Task<bool> ShareOnFeed(this IFacebookApi facebookApi, string url, int retry = 0)
        {
            var permissionsGranted = await facebookApi.GetPublishPermissions()
                .ConfigureAwait(false);
            if (!permissionsGranted)
            {
                return false;
            }

            try
            {
                // Getting the token is inside the try, so a missing session or a network error is
                // logged and returned as false.
                var accessToken = facebookApi.GetFacebookSession().AccessToken;
                var pars = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>
                {
                    new System.Collections.Generic.KeyValuePair<string, string>("access_token", accessToken),
                    new System.Collections.Generic.KeyValuePair<string, string>("link", url)
                };
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(pars);

                string result;
                // A new HttpClient is created and disposed on each call. The body is read before
                // the client is disposed.
                using (HttpClient client = new System.Net.Http.HttpClient())
                {
                    HttpResponseMessage response = await client
                        .PostAsync($"{GraphRequestBaseUrl}me/feed", formContent)
                        .ConfigureAwait(false);
                    // The body is read whatever the HTTP status is, and errors are detected from
                    // its content below.
                    result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }

                Log.Info("Sharing result : " + result);

                // With retry 0 the method calls itself with retry 1, which asks for permissions
                // again. A second identical reply then returns false.
                if (result != null && result.Contains("Could not resolve object at URL"))
                {
                    if (retry < 1)
                    {
                        Log.Warn("Retrying sharing");
                        return await facebookApi.ShareOnFeed(url, retry + 1)
                            .ConfigureAwait(false);
                    }

                    return false;
                }

                // If the reply doesn't deserialize, or deserializes to null, the exception is
                // caught below and false is returned.
                var resp = new Solrivex.Network.JsonSerializer().Deserialize<ShareResponse>(result);
                if (String.IsNullOrWhiteSpace(resp.Id))
                {
                    Log.Error("Wrong sharing: " + resp?.ToString());
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception during sharing", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same flow as the link-only overload. It adds a message field only when
        /// message is non-empty, and the retry passes the message along.
        /// </summary>
        public static async Task<bool> ShareOnFeed(this IFacebookApi facebookApi, string url, string message, int retry = 0)
        {
            var permissionsGranted = await facebookApi.GetPublishPermissions()
                .ConfigureAwait(false);
            if (!permissionsGranted)
            {
                return false;
            }

            try
            {
                var accessToken = facebookApi.GetFacebookSession().AccessToken;
                var pars = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>
                {
                    new System.Collections.Generic.KeyValuePair<string, string>("access_token", accessToken),
                    new System.Collections.Generic.KeyValuePair<string, string>("link", url)
                };
                
                // Leaving out an empty message keeps the post the same as a plain link share.
                if (!String.IsNullOrEmpty(message))
                {
                    pars.Add(new System.Collections.Generic.KeyValuePair<string, string>("message", message));
                }
                
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(pars);

                string result;
                using (HttpClient client = new System.Net.Http.HttpClient())
                {
                    HttpResponseMessage response = await client
                        .PostAsync($"{GraphRequestBaseUrl}me/feed", formContent)
                        .ConfigureAwait(false);
                    result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }

                Log.Info("Sharing result : " + result);

                if (result != null && result.Contains("Could not resolve object at URL"))
                {
                    if (retry < 1)
                    {
                        Log.Warn("Retrying sharing");
                        return await facebookApi.ShareOnFeed(url, message, retry + 1).ConfigureAwait(false);
                    }

                    return false;
                }

                var resp = new Solrivex.Network.JsonSerializer().Deserialize<ShareResponse>(result);
                if (String.IsNullOrWhiteSpace(resp.Id))
                {
                    Log.Error("Wrong sharing: " + resp?.ToString());
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception during sharing", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike ShareOnFeed, this doesn't check publish permissions first. It posts to
        /// me/{actionType}, sets fb:explicitly_shared, and puts the object JSON under
        /// objectParamName.
        /// </summary>
        public static async Task<bool> ShareAction(this IFacebookApi facebookApi, string actionType, string objectParamName, string objectJson, int retry = 0)
        {
            try
            {
                var accessToken = facebookApi.GetFacebookSession().AccessToken;
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(new[]
                {
                    new System.Collections.Generic.KeyValuePair<string, string>("access_token", accessToken),
                    new System.Collections.Generic.KeyValuePair<string, string>("fb:explicitly_shared", "true"),
                    new System.Collections.Generic.KeyValuePair<string, string>(objectParamName, objectJson)
                });

                string result;
                using (HttpClient client = new System.Net.Http.HttpClient())
                {
                    HttpResponseMessage response = await client
                        .PostAsync($"{GraphRequestBaseUrl}me/{actionType}", formContent)
                        .ConfigureAwait(false);
                    result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }

                Log.Info("Sharing result : " + result);

                if (result != null && result.Contains("Could not resolve object at URL"))
                {
                    if (retry < 1)
                    {
                        Log.Warn("Retrying sharing");
                        return await facebookApi.ShareAction(actionType, objectParamName, objectJson, retry + 1)
                            .ConfigureAwait(false);
                    }

                    return false;
                }

                var resp = new Solrivex.Network.JsonSerializer().Deserialize<ShareResponse>(result);
                if (String.IsNullOrWhiteSpace(resp.Id))
                {
                    Log.Error("Wrong sharing: " + resp?.ToString());
                    return false;
                }
            }
            catch (FacebookUnauthorizedCallException)
            {
                throw;
            }
            catch (Exception e)
            {
                Log.Error("Exception during sharing", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The error object of a reply, with every field starting as an empty string.
        /// </summary>
        private class ShareError
        {
            public ShareError()
            {
                this.Message = "";
                this.Code = "";
                this.Type = "";
            }

            [JsonProperty("message")]
            public string Message { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("type")]
            public string Type { get; set; }


            /// <summary>
            /// Joins the fields with "; " and prints "(null)" for any field that is null.
            /// </summary>
            public override string ToString()
            {
                return $"{this.Message ?? "(null)"}; {this.Code ?? "(null)"}; {this.Type ?? "(null)"}";
            }
        }

        /// <summary>
        /// The parsed reply. Its Id is the only field the share methods test to decide success.
        /// </summary>
        private class ShareResponse
        {
            public ShareResponse()
            {
                this.Id = "";
                this.Error = new ShareError();
                this.Error = null;
            }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("error")]
            public ShareError Error { get; set; }

            /// <summary>
            /// Used in the error log. A missing error prints as "(null)" after the id.
            /// </summary>
            public override string ToString()
            {
                return $"{this.Id ?? "(null)"}; {this.Error?.ToString() ?? "(null)"}";
            }
        }

        static ShareResponse _temp = new ShareResponse();
        static ShareError _tempError = new ShareError();
    }
}
