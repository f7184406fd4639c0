using System.IO;
using System.Threading.Tasks;

namespace HealthEncyclopedia.DependencyServices
{
    /// <summary>
    /// Lets the user pick a picture on the device; the stream is null when the pick is cancelled.
    /// </summary>
    public interface IPicturePicker
    {
        Task<Stream> GetImageStreamAsync();
    }
}
