/*
 * Supplies do-nothing development tools: a request saver that discards everything and a slot
 * selector that leaves addresses unchanged. Each one is created on the first access to its
 * property, and the same instance is returned afterwards.
 */
using Solrivex.Network.Api.Common.Dto;
using System.Threading.Tasks;

namespace Solrivex.Network.Api
{
    public class EmptyDevelopmentToolsSservice : IDevelopmentToolsSservice
    {
        private IRequestSaver _saver;
        private ISlotEnviromentSelector _dts;

        public IRequestSaver Saver
        {
            get
            {
                if(_saver == null)
                {
                    _saver = new EmptyRequestSaver();
                }
                return _saver;
            }
        }

        public ISlotEnviromentSelector SlotSelector
        {
            get
            {
                if (_dts == null)
                {
                    _dts = new EmptySlotEnviromentSelector();
                }
                return _dts;
            }
        }
    }

    public class EmptySlotEnviromentSelector : ISlotEnviromentSelector
    {
        /// <summary>
        /// Returns the given address unchanged and ignores the request DTO.
        /// </summary>
        public ServiceAddress GetDevelopmentAddress(BaseRequest requestDto, ServiceAddress address)
        {
            return address;
        }

        /// <summary>
        /// Completes at once with 0 and does no setup.
        /// </summary>
        public Task<int> InitAsync()
        {
            return Task.FromResult<int>(0);
        }
    }

    public class EmptyRequestSaver : IRequestSaver
    {
        public void SaveRequest(string serviceName, object request, object response)
        {
        }
        /// <summary>
        /// Returns an empty string, since nothing is ever recorded.
        /// </summary>
        public string Serialize()
        {
            return string.Empty;
        }

        public void MarkOperation(string assemblyQualifiedOperationName)
        {
        }
    }
}
