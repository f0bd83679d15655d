/*
 * Request built on BaseRequest that passes one kind string under "kind".
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class TopPlayersRequest : BaseRequest
	{
		[JsonProperty("kind")]
		public String Kind;
	}
}
