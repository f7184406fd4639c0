/*
 * Response wrapping a list of dictionary entries in SearchResultList.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedModel.Response
{
    [JsonObject]
    public class DictionaryResultContainerModel : BaseResponse
    {
        [JsonProperty]
        public List<DictionaryModel> SearchResultList { get; set; }

    }
}
