/*
 * Response wrapping a list of health menu groups, each with its own PDF entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class HealthContainerModel : BaseResponse
    {
        [JsonProperty]
        public List<HealthModel> HealthList { get; set; }
    }
}
