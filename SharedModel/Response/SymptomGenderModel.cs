/*
 * Genders arrive as two parallel lists, one of display texts and one of integer IDs.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class SymptomGenderModel : BaseResponse
    {          
        [JsonProperty]
        public List<string> GenderTextList { get; set; }

        [JsonProperty]
        public List<int> GenderIDList { get; set; }
    }
}
