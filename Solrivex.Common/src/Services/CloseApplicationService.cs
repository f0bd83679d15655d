/*
 * Ends the process at once through Environment.FailFast with the given message, so no finally
 * blocks or normal shutdown code run.
 */
namespace Solrivex.Common.Services
{
    public class CloseApplicationService : ICloseApplicationService
    {
        public void CloseApplication(int exitCode, string message)
        {
            System.Environment.FailFast(message);
        }
    }
}
