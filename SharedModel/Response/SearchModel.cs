/*
 * A single search hit, with title, content and an optional publish date read from JSON, plus
 * in-memory formatted content and a tab assignment.
 */
using Newtonsoft.Json;
using System;
using Xamarin.Forms;

namespace SharedModel.Response
{
    [JsonObject]
    public class SearchModel : BaseResponse
    {
        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public string Content { get; set; }

        /// <summary>
        /// Rich text built in code for display; it is not read from JSON.
        /// </summary>
        [JsonIgnore]
        public FormattedString ContentFormattedText { get; set; }

        /// <summary>
        /// Can Be NULL Check while displaying
        /// </summary>
        [JsonProperty]
        public DateTime? PublishDate { get; set; }

        /// <summary>
        /// Returns an empty string when the date is absent, and otherwise dd-MM-yyyy, for example
        /// 05-03-2021.
        /// </summary>
        [JsonIgnore]
        public string PublishDateFormattedText => PublishDate.HasValue ? PublishDate.Value.ToString("dd-MM-yyyy") : String.Empty;

        [JsonProperty]
        public string UniqueID { get; set; }

        /// <summary>
        /// Returns Title, so list controls that call ToString show the hit's title.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Tab this result belongs to
        /// </summary>
        [JsonIgnore]
        public SearchTab SearchTab { get; set; }
    }
}
