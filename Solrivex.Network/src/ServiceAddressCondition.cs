/*
 * Matches an address by service name and rest path only, ignoring the base address and the method,
 * so one condition covers a call on every stage and with every method; its value equality lets
 * RequestSynchronizer merge equal conditions into one map key.
 */
namespace Solrivex.Network.Api
{
    public class ServiceAddressCondition : IServiceAddressCondition
    {
        private readonly string _serviceName;
        private readonly string _restPath;
        
        public ServiceAddressCondition(string serviceName, string restPath)
        {
            _serviceName = serviceName;
            _restPath = restPath;
        }

        public bool IsAdressMatch(ServiceAddress address)
        {
            // The comparison is exact and case-sensitive: path "list" matches neither "list/" nor
            // "List".
            return address.ServiceName == _serviceName && address.RestPath == _restPath;
        }

        protected bool Equals(ServiceAddressCondition other)
        {
            return string.Equals(_serviceName, other._serviceName) && string.Equals(_restPath, other._restPath);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ServiceAddressCondition) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((_serviceName != null ? _serviceName.GetHashCode() : 0)*397) ^
                       (_restPath != null ? _restPath.GetHashCode() : 0);
            }
        }
    }
}
