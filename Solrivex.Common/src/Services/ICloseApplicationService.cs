/*
 * Closes the application with an exit code and a message.
 */
namespace Solrivex.Common.Services
{
    public interface ICloseApplicationService
    {
        void CloseApplication(int exitCode, string message);
    }
}
