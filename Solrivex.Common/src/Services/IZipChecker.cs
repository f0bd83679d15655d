/*
 * Checks a zip at a given path and returns a bool.
 */
namespace Solrivex.Common.Services
{
	public interface IZipChecker
	{
		bool CheckZip(string path);
		
	}
}
