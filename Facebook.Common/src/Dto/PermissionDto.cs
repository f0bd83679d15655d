/*
 * Pairs a permission name with its status string.
 */
namespace Facebook.Common.Dto
{
	public class PermissionDto
	{
		public string permission {get;set;}
		public string status {get;set;}
	}
}
