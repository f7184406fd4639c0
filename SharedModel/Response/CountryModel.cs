/*
 * A country option with a numeric ID and display text.
 */
using Newtonsoft.Json;

namespace SharedModel.Response
{
    [JsonObject]
    public class CountryModel : BaseResponse
    {
        [JsonProperty]
        public int CountryID { get; set; }

        [JsonProperty]
        public string Text { get; set; }

        /// <summary>
        /// Returns Text, so any control that renders items through ToString shows the country name.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
