// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
// Tag reading: a file's tags through TagLibSharp, an internet stream's from its ICY headers and
// Shoutcast metadata.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Un4seen.Bass.AddOn.Tags
{
    /// <summary>The tags of a file or stream. The title starts as the name given, and stays so
    /// when no title is read.</summary>
    public class TAG_INFO
    {
        public string title = string.Empty;
        public string artist = string.Empty;
        public string album = string.Empty;
        public string comment = string.Empty;
        public string genre = string.Empty;
        public string year = string.Empty;
        public string track = string.Empty;
        public int bitrate;
        public string bpm = string.Empty;
        public string rating = string.Empty;

        private readonly List<string> pictures = new List<string>();

        public TAG_INFO(string fileName)
        {
            title = fileName ?? string.Empty;
        }

        /// <summary>The description of embedded picture i; null when there is none.</summary>
        public string PictureGetDescription(int i) => i >= 0 && i < pictures.Count ? pictures[i] : null;

        /// <summary>Takes artist and title from the StreamTitle in the metadata at data (a list of
        /// null-terminated strings, ended by an empty one, when multiple); says whether they changed.</summary>
        public bool UpdateFromMETA(IntPtr data, bool utf8, bool multiple)
        {
            if (data == IntPtr.Zero)
                return false;
            Encoding encoding = utf8 ? Encoding.UTF8 : Encoding.Default;
            bool changed = false;
            for (int start = 0; ; )
            {
                int end = start;
                while (Marshal.ReadByte(data, end) != 0)
                    end++;
                if (end == start)
                    break;
                byte[] text = new byte[end - start];
                Marshal.Copy(data + start, text, 0, text.Length);
                changed |= SetStreamTitle(encoding.GetString(text));
                if (!multiple)
                    break;
                start = end + 1;
            }
            return changed;
        }

        internal void FillFromFile(TagLib.File file)
        {
            TagLib.Tag tag = file.Tag;
            if (!string.IsNullOrEmpty(tag.Title))
                title = tag.Title;
            artist = tag.JoinedPerformers ?? string.Empty;
            album = tag.Album ?? string.Empty;
            comment = tag.Comment ?? string.Empty;
            genre = tag.JoinedGenres ?? string.Empty;
            year = tag.Year > 0 ? tag.Year.ToString() : string.Empty;
            track = tag.Track > 0 ? tag.Track.ToString() : string.Empty;
            bpm = tag.BeatsPerMinute > 0 ? tag.BeatsPerMinute.ToString() : string.Empty;
            bitrate = file.Properties.AudioBitrate;
            rating = string.Empty;
            TagLib.Id3v2.Tag id3 = file.GetTag(TagLib.TagTypes.Id3v2) as TagLib.Id3v2.Tag;
            if (id3 != null)
                foreach (TagLib.Id3v2.PopularimeterFrame popm in id3.GetFrames<TagLib.Id3v2.PopularimeterFrame>())
                {
                    rating = popm.Rating.ToString();
                    break;
                }
            pictures.Clear();
            foreach (TagLib.IPicture picture in tag.Pictures)
                pictures.Add(picture.Description ?? string.Empty);
        }

        /// <summary>Artist and title from the StreamTitle, album from icy-name, genre from icy-genre;
        /// false when the stream gives none of them.</summary>
        internal bool FillFromStream(NetStream net)
        {
            string meta = net.Meta, name = net.Header("icy-name"), style = net.Header("icy-genre");
            if (meta != null)
                SetStreamTitle(meta);
            if (name != null)
                album = name;
            if (style != null)
                genre = style;
            return meta != null || name != null || style != null;
        }

        // Finds StreamTitle='Artist - Title'; in metadata text and splits it at the first " - ".
        private bool SetStreamTitle(string meta)
        {
            const string key = "StreamTitle='";
            int from = meta.IndexOf(key, StringComparison.Ordinal);
            if (from < 0)
                return false;
            from += key.Length;
            int to = meta.IndexOf("';", from, StringComparison.Ordinal);
            if (to < 0)
                to = Math.Max(from, meta.LastIndexOf('\''));
            string streamTitle = meta.Substring(from, to - from);
            int dash = streamTitle.IndexOf(" - ", StringComparison.Ordinal);
            string newArtist = dash < 0 ? string.Empty : streamTitle.Substring(0, dash).Trim();
            string newTitle = (dash < 0 ? streamTitle : streamTitle.Substring(dash + 3)).Trim();
            if (newArtist == artist && newTitle == title)
                return false;
            artist = newArtist;
            title = newTitle;
            return true;
        }
    }

    public static class BassTags
    {
        /// <summary>Fills tags from the channel's file with TagLibSharp, or for an internet stream as
        /// BASS_TAG_GetFromURL does; false when the handle is unknown or there are no tags.</summary>
        public static bool BASS_TAG_GetFromFile(int handle, TAG_INFO tags)
        {
            Channel c = Bass.Find(handle);
            if (c == null || tags == null)
                return false;
            if (c.Net != null)
                return tags.FillFromStream(c.Net);
            try
            {
                using (TagLib.File file = TagLib.File.Create(c.Path))
                {
                    if (file.TagTypesOnDisk == TagLib.TagTypes.None)
                        return false;
                    tags.FillFromFile(file);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Fills artist, title, album and genre from an internet stream's metadata and ICY
        /// headers; false for anything else.</summary>
        public static bool BASS_TAG_GetFromURL(int handle, TAG_INFO tags)
        {
            Channel c = Bass.Find(handle);
            return c != null && c.Net != null && tags != null && tags.FillFromStream(c.Net);
        }
    }
}
