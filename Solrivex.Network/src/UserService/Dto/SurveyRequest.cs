/*
 * Request built on BaseRequest that names a single survey by its key.
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class SurveyRequest : BaseRequest
	{
		[JsonProperty("surveyKey")]
		public String SurveyKey;
	}
}
