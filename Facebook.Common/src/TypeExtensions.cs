/*
 * Maps friend records to UserInfo and formats a string sequence as a bracketed, quoted list.
 */
using Facebook.Common.Dto;
using System.Collections.Generic;
using System.Linq;

namespace Facebook.Common
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Copies fields one to one; AvatarUrl is null when picture or its data is missing, and dto
        /// itself must not be null.
        /// </summary>
        public static UserInfo ToUserInfo(this FriendDto dto)
        {
            return new UserInfo
            {
                FirstName = dto.first_name,
                LastName = dto.last_name,
                FullName = dto.name,
                Id = dto.id,
                AvatarUrl = (dto.picture != null && dto.picture.data != null) ? dto.picture.data.url : null
            };
        }

        /// <summary>
        /// Quotes and joins each item: a and b give ['a','b'], and an empty sequence gives [].
        /// </summary>
        public static string AsString(this IEnumerable<string> seq)
        {
            return string.Format("[{0}]", string.Join(",", seq.Select(s => string.Format("'{0}'", s))));
        }
    }

    /// <summary>
    /// Plain public fields, filled by ToUserInfo from a FriendDto.
    /// </summary>
    public class UserInfo
    {

        public string FirstName;
        public string LastName;
        public string FullName;
        public string AvatarUrl;
        public string Id;
    }
}
