/*
 * Holds an error's message, type, numeric code and numeric subcode.
 */
namespace Facebook.Common.Dto
{
	public class ErrorDto
	{
		public string message {get;set;}
		public string type {get;set;}
		public int code {get;set;}
		public int error_subcode {get;set;}
	}
}
