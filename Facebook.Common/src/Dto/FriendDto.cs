/*
 * Describes one friend record; TypeExtensions.ToUserInfo turns it into a UserInfo, reading
 * picture.data.url.
 */
namespace Facebook.Common.Dto
{
	public class FriendDto
	{
		public string first_name {get;set;}
		public string last_name {get;set;}
		public string name {get;set;}
		public string id { get; set; }
		public WrapperDto<PictureDataDto> picture { get; set; }
	}
}
