/*
 * Two login modes; StandAlone is 0, the default value of the enum.
 */
namespace Solrivex.Common.Services
{
	public enum LoginMode
	{
		StandAlone,
		Facebook
	}
}
