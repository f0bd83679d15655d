/*
 * Writes one formatted log line from a format string and arguments.
 */
namespace Pulse.Dev;

public interface ILogOuput
{
    void WriteLine(string format, params object[] args);
}
