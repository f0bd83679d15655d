/*
 * Collects a method, base address, rest path and JSON body through the Add calls and turns them
 * into an HttpRequestMessage; each Add must come before BuildRequest, which reads the fields as
 * they stand.
 */
using System;
using System.Net.Http;
using System.Text;

namespace Solrivex.Network.Api
{


    public class RequestBuilder 
    {
        private string _httpMethod = string.Empty;
        private string _baseUri = string.Empty;
        private string _restPath = string.Empty;
        private string _content = string.Empty;

        public HttpRequestMessage BuildRequest()
        {
            var req = new HttpRequestMessage(new HttpMethod(_httpMethod), BuildUri())
            {
                Content = BuildContent(_content)
            };
            return req;
        }

        public Uri BuildUri()
        {
            // One trailing slash on the base makes a relative path append to it instead of
            // replacing its last segment: base ".../words/v1" and path "list" give
            // ".../words/v1/list".
            var uri = new Uri(new Uri(_baseUri.TrimEnd('/') + "/"), _restPath);
            return uri;
        }

        public void AddHttpMethod(string httpMethod)
        {
            _httpMethod = httpMethod;
        }

        public void AddRestPath(string path)
        {
            _restPath = path;
        }

        public void AddBaseUri(string uri)
        {
            _baseUri = uri;
        }

        public void  AddContent(string content)
        {
            _content = content;
        }

        public static HttpContent BuildContent(string content)
        {
            return new StringContent(content, Encoding.UTF8, "application/json");
        }


    }
}
