/*
 * Spin kinds that the start and stop action providers take.
 */
namespace ReelEngine.GameComponentsProviders
{
    public enum SpinMode
    {
        Spin,
        ReSpin,
        MultiSpin
    }
}
