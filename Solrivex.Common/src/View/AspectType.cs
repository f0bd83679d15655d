/*
 * Five aspect kinds; default(AspectType) is Ratio4X3 (0), not Undefined (4).
 */
namespace Solrivex.Common.View
{
	public enum AspectType
	{
        Ratio4X3,
		Ratio3X2,
		Ratio5X3,
		Ratio16X9,
		Undefined
	}
}
