/*
 * Why a download failed; NotFail is zero and so the default.
 */
namespace Solrivex.Common.Downloading
{
    public enum FailReason
    {
        NotFail,
        NotEnoughStorage
    }
}
