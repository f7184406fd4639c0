/*
 * A news item returned by the service. It carries the posting date and time as raw strings as well
 * as a typed PublishDate, which is the value the formatted text uses.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Input;

namespace SharedModel.Response
{
    [JsonObject]
    public class NewsModel : BaseResponse
    {
        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public string Content { get; set; }

        [JsonProperty]
        public string PostingDate { get; set; }

        [JsonProperty]
        public string PostingTime { get; set; }

        [JsonProperty]
        public DateTime PublishDate { get; set; }

        /// <summary>
        /// Same dd-MM-yyyy display as ArticleModel, so 5 March 2021 gives 05-03-2021.
        /// </summary>
        [JsonIgnore]
        public string PublishDateFormattedText => PublishDate.ToString("dd-MM-yyyy");

        /// <summary>
        /// A command object assigned in code for tap handling and excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public ICommand Tapped { get; set; }

        [JsonProperty]
        public string SubContent { get; set; }

        [JsonProperty]
        public string PublishingPageImage { get; set; }

        [JsonProperty]
        public int ID { get; set; }

        /// <summary>
        /// Has no setter, so it is output-only: it is written as the string form of ID, for example
        /// 7 gives "7", and incoming JSON leaves it alone.
        /// </summary>
        [JsonProperty]
        public string PageID => ID.ToString();


    }
}
