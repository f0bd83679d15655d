/*
 * Generic envelope: data of type T plus optional summary, error and paging.
 */
namespace Facebook.Common.Dto
{
	public class WrapperDto<T>
	{
		public T data {get;set;}
		public SummaryDto summary {get;set;}
		public ErrorDto error {get;set;}
		public PagingDto paging {get;set;}
	}
}
