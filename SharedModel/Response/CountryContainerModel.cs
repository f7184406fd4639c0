/*
 * Response carrying the list of countries, each with an ID and display text.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class CountryContainerModel:BaseResponse
    {
        [JsonProperty]
        public List<CountryModel> CountryList { get; set; }
    }
}
