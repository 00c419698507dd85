/*
 * Loads images, sounds, music and video. Each can come from a storage location and path, from a
 * file entry, or from a stream.
 */
using System.IO;

namespace WELRANIA.GF.ExternalServices
{
    public interface IGFResourceLoader
    {
        IGFImage LoadImage(StorageLocation location, string path);
        IGFImage LoadImage(IGFFileInfo file);
        IGFImage LoadImage(Stream s);

        IGFSound LoadSound(StorageLocation location, string path);
        IGFSound LoadSound(IGFFileInfo file);
        IGFSound LoadSound(Stream s);

        IGFMusic LoadMusic(StorageLocation location, string path);
        IGFMusic LoadMusic(IGFFileInfo file);
        IGFMusic LoadMusic(Stream s);

        IGFVideo LoadVideo(StorageLocation location, string path);
        IGFVideo LoadVideo(IGFFileInfo file);
        IGFVideo LoadVideo(Stream s);
        /// <summary>
        /// Of the four resource kinds, only video can also be loaded from a URL string.
        /// </summary>
        IGFVideo LoadVideo(string url);
    }
}
