/*
 * An extra gain, named by a type string, with a numeric value.
 */
namespace ReelEngine.NetAPI
{
    public interface IExtraGain
    {
        string type { get; set; }
        double value { get; set; }
    }
}
