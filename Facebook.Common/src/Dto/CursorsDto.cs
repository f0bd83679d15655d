/*
 * Carries the single after cursor string used for paging results.
 */
namespace Facebook.Common.Dto
{
	public class CursorsDto
	{
		public string after {get;set;}
	}	
}
