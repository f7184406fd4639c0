/*
 * Response wrapping the list of symptoms along with the BaseResponse status fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class SymptomContainerModel : BaseResponse
    {
        [JsonProperty]
        public List<SymptomModel> Symptoms { get; set; }

    }
}
