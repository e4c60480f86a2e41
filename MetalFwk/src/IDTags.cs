/*
 * Collects format details and metadata tags for an audio stream through BASS and its tags add-on,
 * and fills a genre combo box from a fixed genre list. Each value is stored as a string in
 * process-wide static properties. GetChannelInfo writes these properties and FillGenreCombo reads
 * Genre, so calling FillGenreCombo after GetChannelInfo preselects the current track's genre.
 * Every read overwrites the shared values, so they describe the most recently read stream.
 */
using System;
using Un4seen;
using Un4seen.Bass;
using Un4seen.Bass.AddOn;
using Un4seen.Bass.AddOn.Tags;
using System.Windows.Forms;

namespace MetalFwk
{
    public static class IDTags
    {
        /// <summary>
        /// Pipe-separated genre names; FillGenreCombo splits on '|' and adds them in this order, so
        /// a name containing '|' would become two entries.
        /// </summary>
        private const string GenreMatrix = "Blues|Classic Rock|Country|Dance|Disco|Funk|Grunge|Hip-Hop|Jazz|Metal|New Age|Oldies|Other|Pop|R&B|Rap|Reggae|Rock|Techno|Industrial|Alternative|Ska|Death Metal|Pranks|Soundtrack|Euro-Techno|Ambient|Trip Hop|Vocal|Jazz+Funk|Fusion|Trance|Classical|Instrumental|Acid|House|Game|Sound Clip|Gospel|Noise|Alt. Rock|Bass|Soul|Punk|Space|Meditative|Instrumental Pop|Instrumental Rock|Ethnic|Gothic|Darkwave|Techno-Industrial|Electronic|Pop-Folk|Eurodance|Dream|Southern Rock|Comedy|Cult|Gangsta Rap|Top 40|Christian Rap|Pop/Punk|Jungle|Native American|Cabaret|New Wave|Phychedelic|Rave|Showtunes|Trailer|Lo-Fi|Tribal|Acid Punk|Acid Jazz|Polka|Retro|Musical|Rock & Roll|Hard Rock|Folk|Folk/Rock|National Folk|Swing|Fast-Fusion|Bebob|Latin|Revival|Celtic|Blue Grass|Avantegarde|Gothic Rock|Progressive Rock|Psychedelic Rock|Symphonic Rock|Slow Rock|Big Band|Chorus|Easy Listening|Acoustic|Humour|Speech|Chanson|Opera|Chamber Music|Sonata|Symphony|Booty Bass|Primus|Porn Groove|Satire|Slow Jam|Club|Tango|Samba|Folklore|Ballad|power Ballad|Rhythmic Soul|Freestyle|Duet|Punk Rock|Drum Solo|A Capella|Euro-House|Dance Hall|Goa|Drum & Bass|Club-House|Hardcore|Terror|indie|Brit Pop|Negerpunk|Polsk Punk|Beat|Christian Gangsta Rap|Heavy Metal|Black Metal|Crossover|Comteporary Christian|Christian Rock|Merengue|Salsa|Trash Metal|Anime|JPop|Synth Pop";
        
        static string album;
        public static string Album
        {
            get { return IDTags.album; }
            set { IDTags.album = value; }
        }
        static string artist;
        public static string Artist
        {
            get { return IDTags.artist; }
            set { IDTags.artist = value; }
        }
        static string title;
        public static string Title
        {
            get { return IDTags.title; }
            set { IDTags.title = value; }
        }
        static string comment;
        public static string Comment
        {
            get { return IDTags.comment; }
            set { IDTags.comment = value; }
        }
        static string genre;
        public static string Genre
        {
            get { return IDTags.genre; }
            set { IDTags.genre = value; }
        }
        static string year;
        public static string Year
        {
            get { return IDTags.year; }
            set { IDTags.year = value; }
        }
        static string track;
        public static string Track
        {
            get { return IDTags.track; }
            set { IDTags.track = value; }
        }
        static string hz;
        public static string Hz
        {
            get { return IDTags.hz; }
            set { IDTags.hz = value; }
        }
        static string channel;
        public static string Channel
        {
            get { return IDTags.channel; }
            set { IDTags.channel = value; }
        }
        static string bytes;
        public static string Bytes
        {
            get { return IDTags.bytes; }
            set { IDTags.bytes = value; }
        }
        static string bitRate;
        public static string BitRate
        {
            get { return IDTags.bitRate; }
            set { IDTags.bitRate = value; }
        }
        static string bpm;
        public static string Bpm
        {
            get { return IDTags.bpm; }
            set { IDTags.bpm = value; }
        }
        static string rating;
        public static string Rating
        {
            get { return IDTags.rating; }
            set { IDTags.rating = value; }
        }
        static string imageDescription;
        public static string ImageDescription
        {
            get { return IDTags.imageDescription; }
            set { IDTags.imageDescription = value; }
        }

        /// <summary>
        /// Reads frequency, channel count and sample size from the BASS channel handle, then the
        /// file's tags, into the static properties. Only Hz and Bytes are rewritten on every call;
        /// the other properties keep their earlier contents when their case doesn't apply.
        /// </summary>
        public static void GetChannelInfo(int stream, string filePath)
        {
            BASS_CHANNELINFO info = new BASS_CHANNELINFO();
            Bass.BASS_ChannelGetInfo(stream, info);
            IDTags.Hz = info.freq.ToString() + " Hz";
            IDTags.Bytes = string.Empty;
            // Channel is set only for one or two channels; any other count leaves the previous
            // stream's value in place.
            if (info.chans == 1) IDTags.Channel = "Mono";
            if (info.chans == 2) IDTags.Channel = "Stereo";
            if (info.Is32bit) IDTags.Bytes = "32 bits";
            if (info.Is8bit) IDTags.Bytes = "8 bits";
            // Bytes was cleared above so that this test detects that neither the 32-bit nor the
            // 8-bit flag was set, e.g. a stream with both flags false ends up as "16 bits".
            if (IDTags.Bytes == string.Empty) IDTags.Bytes = "16 bits";

            //Get Tags
            TAG_INFO tags = new TAG_INFO(MediaInfo.FileName);
            // The tag object is built from MediaInfo.FileName, so MediaInfo must name the current
            // file before this call. When reading fails, every tag property keeps its value from
            // the previous stream.
            if (BassTags.BASS_TAG_GetFromFile(stream, tags))
            {
                IDTags.Album = tags.album;
                IDTags.Artist = tags.artist;
                IDTags.Title = tags.title;
                IDTags.Comment = tags.comment;
                IDTags.Genre = tags.genre;
                IDTags.Year = tags.year;
                IDTags.Track = tags.track;
                IDTags.BitRate = System.Convert.ToString(tags.bitrate);
                IDTags.Bpm = tags.bpm;
                IDTags.Rating = tags.rating;
                // Takes the description of the first embedded picture, at index 0.
                IDTags.ImageDescription = tags.PictureGetDescription(0);
                tags = null;
            }
        }

        /// <summary>
        /// Appends every genre name to the combo's items without clearing them, so each call adds
        /// the full list again. It then shows the current Genre as the combo text when one has been
        /// read.
        /// </summary>
        public static void FillGenreCombo(ComboBox genreCombo)
        {
            string[] values = GenreMatrix.Split('|');

            foreach (string value in values)
            {
                genreCombo.Items.Add(value);
            }

            // Genre is null before any successful tag read, and in that case the combo text is
            // left unchanged.
            if (IDTags.Genre != null) genreCombo.Text = IDTags.Genre;
        }
    }
}
