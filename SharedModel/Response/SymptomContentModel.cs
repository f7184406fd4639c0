/*
 * Symptom page content with its folder path, plus internal links delivered as two separate lists
 * of IDs and texts. TextAndIds pairs these two lists by position.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace SharedModel.Response
{
    [JsonObject]
    public class SymptomContentModel : BaseResponse
    {
        [JsonProperty]
        public string PageContent { get; set; }

        [JsonProperty]
        public string FolderPath { get; set; }


        [JsonProperty]
        public List<string> InternalLinksId { get; set; }

        [JsonProperty]
        public List<string> InternalLinksText { get; set; }

        [JsonIgnore]
        public List<TextAndId> TextAndIds
        {
            get
            {
                // Built anew on every read. Zip stops at the shorter list, so extra IDs or texts
                // are dropped, and it throws ArgumentNullException if either list is null.
                return InternalLinksId.Zip(InternalLinksText, (i, t) => new TextAndId(i, t)).ToList();
            }
        }
        

    }
    /// <summary>
    /// An immutable pair of link ID and link text.
    /// </summary>
    public class TextAndId
    {
        public string Text { get; }
        public string Id { get; }
        /// <summary>
        /// Takes the id first and the text second, matching the argument order in the Zip call
        /// above.
        /// </summary>
        public TextAndId(string id, string text)
        {
            Text = text;
            Id = id;
        }
    }
}
