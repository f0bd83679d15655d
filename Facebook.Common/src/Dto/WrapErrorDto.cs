/*
 * Wraps a single ErrorDto under a property named error.
 */
namespace Facebook.Common.Dto
{
	public class WrapErrorDto
	{
		public ErrorDto error {get;set;}
	}
}
