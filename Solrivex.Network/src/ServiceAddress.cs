/*
 * Describes one API call by base address, service name, rest path and HTTP method, and compares by
 * value, so two separately built instances of the same call are equal and have the same hash.
 */
using System;

namespace Solrivex.Network.Api
{
    public class ServiceAddress : IEquatable<ServiceAddress>
    {
        public ServiceAddress(string baseUri, string serviceName, string restPath, string httpMethod)
        {
            BaseUri = baseUri;
            RestPath = restPath;
            ServiceName = serviceName;
            HttpMethod = httpMethod;
        }

        public ServiceAddress()
        {
        }

        public string BaseUri { get; set; }

        public string RestPath { get; set; }

        public string HttpMethod { get; set; }


        public string ServiceName { get; set; }


        public bool Equals(ServiceAddress other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // The static string.Equals compares ordinally and is case-sensitive, so "GET" and
            // "get" make different addresses.
            return string.Equals(BaseUri, other.BaseUri) && string.Equals(RestPath, other.RestPath)
                   && string.Equals(HttpMethod, other.HttpMethod) &&
                   string.Equals(ServiceName, other.ServiceName);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check keeps Equals symmetric between a subclass instance and a base
            // instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((ServiceAddress) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null member hashes to 0, and multiplying by 397 before each XOR makes the
                // field order count.
                int hashCode = (BaseUri != null ? BaseUri.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (RestPath != null ? RestPath.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (HttpMethod != null ? HttpMethod.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (ServiceName != null ? ServiceName.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
