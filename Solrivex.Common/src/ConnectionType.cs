/*
 * Network connection kinds; Unknown is zero and so the default value.
 */
namespace Solrivex.Common
{
	public enum ConnectionType
	{
		Unknown,
		Mobile,
		WiFi
	}
}
