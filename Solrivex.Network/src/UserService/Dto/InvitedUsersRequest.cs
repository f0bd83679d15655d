/*
 * Request built on BaseRequest that sends a list of social id strings under the "socialIds" key.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class InvitedUsersRequest : BaseRequest
	{
		[JsonProperty("socialIds")]
		public List<String> SocialIds;
	}
}
