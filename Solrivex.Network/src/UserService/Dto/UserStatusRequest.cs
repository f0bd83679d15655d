/*
 * Request built on BaseRequest that sends one nullable integer status under "status".
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class UserStatusRequest : BaseRequest
	{
		[JsonProperty("status")]
		public Int32? Status;
	}
}
