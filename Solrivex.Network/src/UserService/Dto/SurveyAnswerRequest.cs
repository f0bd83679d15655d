/*
 * Request built on BaseRequest that carries one survey answer; its survey key, question key and
 * uuid use the same JSON names as the matching fields of SurveyQuestionDto.
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class SurveyAnswerRequest : BaseRequest
	{
		[JsonProperty("answer")]
		public string Answer;

		[JsonProperty("questionKey")]
		public String QuestionKey;

		[JsonProperty("surveyKey")]
		public String SurveyKey;

		[JsonProperty("uuid")]
		public String Uuid;
	}
}
