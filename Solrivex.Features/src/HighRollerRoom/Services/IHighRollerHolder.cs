/*
 * Declares a paired add and remove call for HighRollerIconController instances held by an
 * implementation.
 */
using Solrivex.Features.HighRollerRoom.UI;

namespace Solrivex.Features.HighRollerRoom.Services
{
    public interface IHighRollerHolder
    {
        void AddHighRollerController(HighRollerIconController controller);

        void RemoveHighRollerController(HighRollerIconController controller);
    }
}
