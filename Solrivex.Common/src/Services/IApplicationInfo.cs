/*
 * Supplies the running application's version string.
 */
namespace Solrivex.Common.Services
{
    public interface IApplicationInfo
    {
        string AppVersion { get; }
    }
}
