/*
 * Pairs a consent type with a state; both can be changed after construction.
 */
namespace Solrivex.Features.Privacy.Services
{
    public class ConsentInfo
    {
        public ConsentInfo(ConsentState state, ConsentType type)
        {
            State = state;
            Type = type;
        }
        
        public ConsentState State { get; set; }

        public ConsentType Type { get; set; }
    }
}
