/*
 * Holds a picture url; ToUserInfo reads it as the avatar URL.
 */
namespace Facebook.Common.Dto
{
	public class PictureDataDto
	{
		public string url {get;set;}
	}
}
