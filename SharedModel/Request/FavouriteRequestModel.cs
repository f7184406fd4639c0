/*
 * Request body carrying a list of integer page IDs along with the inherited identifiers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Request
{
    [JsonObject]
    public class FavouriteRequestModel : BaseRequest
    {
        [JsonProperty]
        public List<int> RequestPageID { get; set; }

    }
}
