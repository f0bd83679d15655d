/*
 * Groups the request saver and the slot environment selector that API services receive as one
 * development-tools dependency.
 */
namespace Solrivex.Network.Api
{
    public interface IDevelopmentToolsSservice
    {
        IRequestSaver Saver { get; }

        ISlotEnviromentSelector SlotSelector { get; }
    }
}
