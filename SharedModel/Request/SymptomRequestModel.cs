/*
 * Request body that selects symptoms by integer gender and category IDs, along with the inherited
 * identifiers.
 */
using Newtonsoft.Json;

namespace SharedModel.Request
{
    [JsonObject]
    public class SymptomRequestModel : BaseRequest
    {
        [JsonProperty]
        public int GenderID { get; set; }

        [JsonProperty]
        public int CategoryID { get; set; }

    }
}
