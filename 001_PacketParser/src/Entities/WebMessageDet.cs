/*
 * Message detail holding remote file URLs, local file paths and a caption, with image counts
 * derived across both lists.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    public class WebMessageDet
    {
        public List<string> FileUrls { get; set; }
        public List<string> FileLocalPathes { get; set; }
        public string PostCaption { get; set; }

        /// <summary>
        /// True when any file in either list lacks an image extension, with null lists counted as
        /// empty. Example: 2 URLs and 1 path, one of them .pdf, give 2 images against 3 files, so
        /// true. Kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public bool ContainsNoImageFile =>
            ImagesCount != ((FileUrls?.Count ?? 0) + (FileLocalPathes?.Count ?? 0));

        /// <summary>
        /// Counts entries ending in .jpg, .jpeg, .gif or .png after ToLower, so case does not
        /// matter.
        /// </summary>
        public int ImagesCount => (FileUrls?.Where(p => p.ToLower().EndsWith(".jpg") ||
                                                        p.ToLower().EndsWith(".jpeg") ||
                                                        p.ToLower().EndsWith(".gif") ||
                                                        p.ToLower().EndsWith(".png")).Count() ?? 0) +
                                  (FileLocalPathes?.Where(p => p.ToLower().EndsWith(".jpg") ||
                                                               p.ToLower().EndsWith(".jpeg") ||
                                                               p.ToLower().EndsWith(".gif") ||
                                                               p.ToLower().EndsWith(".png")).Count() ?? 0);
    }
}
