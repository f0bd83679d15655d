/*
 * Records requests with their responses per service name and marks operations. An operation mark
 * is saved data that carries a type and an unsigned serial number.
 */
namespace Solrivex.Network.Api
{
    public interface IOperationMark : ISavedData
    {
        string OperationType { get; }
        uint OperationSerialNumber { get; }
    }

    public interface IRequestSaver
    {
        void SaveRequest(string serviceName, object request, object response);

        string Serialize();

        void MarkOperation(string assemblyQualifiedOperationName);
    }
}
