/*
 * Strategy contract: a showing approach exposes one awaitable Show call.
 */
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots.ShowingStrategy
{
    public interface IFreeSpinsLevelUpShowing
    {
        Task Show();
    }
}
