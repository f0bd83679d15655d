/*
 * Declares an animation whose Play returns a task that callers can await.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.View.Animations
{
    public interface IAnimation
    {
        Task Play();
    }
}
