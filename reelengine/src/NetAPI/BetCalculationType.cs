/*
 * Ways a bet is calculated: default, average or free spins.
 */
namespace ReelEngine.NetAPI
{
    public enum BetCalculationType
    {
        DEFAULT,
        AVERAGE,
        FREESPINS
    }
}
