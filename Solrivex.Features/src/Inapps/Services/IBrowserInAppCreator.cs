/*
 * Extends IInAppResourceCreator with a read-write float, DefaultSoundValue.
 */
namespace Solrivex.Features.Inapps.Services
{
    public interface IBrowserInAppCreator : IInAppResourceCreator
    {
        float DefaultSoundValue { get; set; }
    }
}
