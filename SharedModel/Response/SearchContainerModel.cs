/*
 * Search response that groups results into four separate lists: disease, diagnostics, healthy-life
 * and news. Every element in each list is a SearchModel.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class SearchContainerModel : BaseResponse
    {
        [JsonProperty]
        public List<SearchModel> DiseaseResultList { get; set; }

        [JsonProperty]
        public List<SearchModel> DiagnosticsResultList { get; set; }

        [JsonProperty]
        public List<SearchModel> HealthyLifeResultList { get; set; }

        [JsonProperty]
        public List<SearchModel> NewsResultList { get; set; }
    }
}
