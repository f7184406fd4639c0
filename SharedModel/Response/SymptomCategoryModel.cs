/*
 * Categories arrive as two parallel lists, one of texts and one of integer IDs; nothing here
 * checks that their lengths agree.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class SymptomCategoryModel : BaseResponse
    {
        [JsonProperty]
        public List<String> CategoryTextList { get; set; }

        [JsonProperty]
        public List<int> CategoryIDList { get; set; }
    }
}
