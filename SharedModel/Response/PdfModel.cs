/*
 * Response carrying a PDF's raw bytes; Json.NET encodes byte arrays as base64 strings.
 */
using Newtonsoft.Json;

namespace SharedModel.Response
{
    [JsonObject]
    public class PdfModel:BaseResponse
    {
        [JsonProperty]
        public byte[] PdfData { get; set; }
    }
}
