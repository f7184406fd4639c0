/*
 * Response carrying favourite page IDs split into separate Arabic and English lists.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class FavouritesModel:BaseResponse
    {
        [JsonProperty]
        public List<int> ArabicFavouriteList { get; set; }

        [JsonProperty]
        public List<int> EnglishFavouriteList { get; set; }
    }
}
