/*
 * Declares a tracking call for showing a wheel, given its index.
 */
namespace Solrivex.Features.GWheels.ClientEvents
{
    public interface IGWheelsClientEvents
    {
        void ShowWheel(int wheelIndex);
    }
}
