/*
 * Device form factor: tablet or phone.
 */
namespace Solrivex.Common.Services
{
    public enum DeviceType
    {
        Tablet,
        Phone
    }
}
