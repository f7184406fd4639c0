/*
 * An article returned by the service, with JSON-mapped content, rating and user fields. JsonIgnore
 * members are either recomputed from those fields on each read for display or held only in memory.
 */
using Newtonsoft.Json;
using System;
using Xamarin.Forms;

namespace SharedModel.Response
{
    [JsonObject]
    public class ArticleModel : BaseResponse
    {
        [JsonProperty]
        public string Content { get; set; }

        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public DateTime PublishDate { get; set; }

        /// <summary>
        /// Shows day, month and year separated by dashes, so 5 March 2021 becomes 05-03-2021.
        /// </summary>
        [JsonIgnore]
        public string PublishDateFormattedText => PublishDate.ToString("dd-MM-yyyy");

        [JsonProperty]
        public string SubContent { get; set; }

        [JsonProperty]
        public string PublishingPageImage { get; set; }

        [JsonIgnore]
        public byte[] PublishingPageImageArray { get; set; }

        [JsonProperty]
        public int ID { get; set; }

        /// <summary>
        /// Marked JsonProperty but has no setter, so it is written out as the string form of ID and
        /// incoming JSON never sets it; for example, ID 42 gives "42".
        /// </summary>
        [JsonProperty]
        public string PageID => ID.ToString();

        [JsonProperty]
        public string ShortURL { get; set; }


        [JsonProperty]
        public decimal AverageRating { get; set; }

        /// <summary>
        /// A rating of zero is treated as unrated and shows NA. Any other value is rounded to one
        /// decimal place, so 3.46 gives 3.5. Math.Round on a decimal rounds midpoints to even, so
        /// 2.25 gives 2.2.
        /// </summary>
        [JsonIgnore]
        public string AverageRatingFormattedText => AverageRating == decimal.Zero ? "NA" : Math.Round(AverageRating,1)+"";

        [JsonProperty]
        public decimal UserRating { get; set; }

        [JsonProperty]
        public string Comments { get; set; }

        [JsonProperty]
        public string UserID { get; set; }

        [JsonProperty]
        public bool ShowDisclaimer { get; set; }
    }


}
