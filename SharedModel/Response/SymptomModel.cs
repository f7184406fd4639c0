/*
 * A symptom with a numeric ID, a display name and the name of its associated page.
 */
using Newtonsoft.Json;

namespace SharedModel.Response
{
    [JsonObject]
    public class SymptomModel : BaseResponse
    {
        [JsonProperty]
        public int SymptomID { get; set; }

        [JsonProperty]
        public string SymptomName { get; set; }


        [JsonProperty]
        public string SymptomPageName { get; set; }

    }
}
