/*
 * Encoding tags for native character maps; each value is a fixed constant that must match the
 * native library exactly. The MS_ members are aliases sharing the values of their plain
 * counterparts, so they compare equal and name lookups may return either.
 */
namespace Pulse.Internal.NativeBindings.FreeType;

public enum Encoding
{
    ENCODING_NONE = 0,
    ENCODING_MS_SYMBOL = 1937337698,
    ENCODING_UNICODE = 1970170211,
    ENCODING_SJIS = 1936353651,
    ENCODING_GB2312 = 1734484000,
    ENCODING_BIG5 = 1651074869,
    ENCODING_WANSUNG = 2002873971,
    ENCODING_JOHAB = 1785686113,
    ENCODING_MS_SJIS = ENCODING_SJIS,
    ENCODING_MS_GB2312 = ENCODING_GB2312,
    ENCODING_MS_BIG5 = ENCODING_BIG5,
    ENCODING_MS_WANSUNG = ENCODING_WANSUNG,
    ENCODING_MS_JOHAB = ENCODING_JOHAB,
    ENCODING_ADOBE_STANDARD = 1094995778,
    ENCODING_ADOBE_EXPERT = 1094992453,
    ENCODING_ADOBE_CUSTOM = 1094992451,
    ENCODING_ADOBE_LATIN_1 = 1818326065,
    ENCODING_OLD_LATIN_2 = 1818326066,
    ENCODING_APPLE_ROMAN = 1634889070
}
