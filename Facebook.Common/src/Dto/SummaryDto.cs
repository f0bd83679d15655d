/*
 * Holds a total_count that can accompany a wrapped list response.
 */
namespace Facebook.Common.Dto
{
	public class SummaryDto
	{
		public int total_count {get;set;}
	}
}
