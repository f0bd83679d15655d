/*
 * Holds the next page link together with its cursors object.
 */
namespace Facebook.Common.Dto
{
	public class PagingDto
	{
		public string next {get;set;}
		public CursorsDto cursors {get;set;}
	}	
}
