/*
 * Describes one survey question read from JSON: its survey and question keys, uuid, title, text,
 * type string and a list of parameter entries. Every field is a reference type, so any key missing
 * from the payload leaves that field null.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class SurveyQuestionDto
	{
		[JsonProperty("params")]
		public List<MapEntryStringValueDTO> Params;

		[JsonProperty("questionKey")]
		public String QuestionKey;

		[JsonProperty("surveyKey")]
		public String SurveyKey;

		[JsonProperty("text")]
		public String Text;

		[JsonProperty("title")]
		public String Title;

		[JsonProperty("type")]
		public String Type;

		[JsonProperty("uuid")]
		public String Uuid;
	}
}
