/*
 * A dictionary entry with Arabic and English titles and descriptions. Unlike most response models
 * here, it does not inherit BaseResponse and so has no status fields.
 */
using Newtonsoft.Json;
using System.Drawing;

namespace SharedModel.Response
{
    [JsonObject]
    public class DictionaryModel
    {
        [JsonProperty]
        public string TitleArabic { get; set; }

        [JsonProperty]
        public string TitleEnglish { get; set; }

        [JsonProperty]
        public string DescArabic { get; set; }

        [JsonProperty]
        public string DescEnglish { get; set; }

        /// <summary>
        /// UI-only state kept out of JSON, together with IsOpen below.
        /// </summary>
        [JsonIgnore]
        public Color SelectedColor { get; set; }

        [JsonIgnore]
        public bool IsOpen { get; set; }
    }
}
