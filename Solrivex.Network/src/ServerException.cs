/*
 * Carries the server's error and the request uri; Message is built from them on every read, as
 * code, message and uri.
 */
using System;

namespace Solrivex.Network.Api
{
    public class ServerException : Exception
    {
        private readonly RequestError _error;
        private readonly string _uri;

        public ServerException(RequestError error, string uri)
        {
            _error = error;
            _uri = uri;
        }

        public ServerException(string uri)
        {
            // Without a server error the code stays 0 and the message is empty, so Message reads
            // "0 :  from " followed by the uri.
            _error = new RequestError { Message = string.Empty };
            _uri = uri;
        }

        public override string Message
        {
            get { return string.Format("{0} : {1} from {2}", _error.Code, _error.Message, _uri); }
        }

        public string Uri
        {
            get { return _uri; }
        }

        public RequestError Error
        {
            get { return _error; }
        }
    }
}
