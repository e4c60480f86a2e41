using System;
using System.IO;
using System.Text;

namespace MetalFwk
{
    /// <summary>
    /// Reads the video codec of an AVI file from its header into MediaInfo.
    /// </summary>
    public static class FourCC
    {
        /// <summary>
        /// biCompression of uncompressed RGB frames.
        /// </summary>
        private const uint BiRgb = 0;

        /// <summary>
        /// Walks the RIFF 'AVI ' header (LIST hdrl, then each LIST strl) to the first video stream
        /// and reads its strf BITMAPINFOHEADER into MediaInfo's FOURCC, bits per pixel, video
        /// subtype and description. A file that is not an AVI, has no video stream or cannot be
        /// read leaves those fields as they were.
        /// </summary>
        public static void GetFourCC(string file)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
                {
                    if (ReadCode(reader) != "RIFF")
                        return;
                    reader.ReadUInt32();
                    if (ReadCode(reader) != "AVI ")
                        return;

                    long headerEnd = FindList(reader, reader.BaseStream.Length, "hdrl");
                    if (headerEnd < 0)
                        return;
                    long streamEnd;
                    while ((streamEnd = FindList(reader, headerEnd, "strl")) >= 0)
                    {
                        if (ReadVideoFormat(reader, streamEnd))
                            return;
                        reader.BaseStream.Position = streamEnd;
                    }
                }
            }
            catch
            {
                // A missing, locked or cut-short file is treated like one that is not an AVI.
            }
        }

        /// <summary>
        /// Steps over the chunks before end to the LIST of the given type, leaving the reader at
        /// its first sub-chunk. Returns where that list ends, or -1 when there is none.
        /// </summary>
        private static long FindList(BinaryReader reader, long end, string listType)
        {
            Stream stream = reader.BaseStream;
            while (stream.Position + 12 <= end)
            {
                string id = ReadCode(reader);
                uint size = reader.ReadUInt32();
                long dataStart = stream.Position;
                if (id == "LIST" && ReadCode(reader) == listType)
                    return Math.Min(dataStart + size, end);
                // Chunk data is padded to an even length.
                stream.Position = dataStart + size + (size & 1);
            }
            return -1;
        }

        /// <summary>
        /// Reads one LIST strl up to end. When its strh is a video stream, its strf is read into
        /// MediaInfo and the answer is true.
        /// </summary>
        private static bool ReadVideoFormat(BinaryReader reader, long end)
        {
            Stream stream = reader.BaseStream;
            bool video = false;
            while (stream.Position + 8 <= end)
            {
                string id = ReadCode(reader);
                uint size = reader.ReadUInt32();
                long next = stream.Position + size + (size & 1);
                if (id == "strh")
                {
                    // fccType comes first in AVISTREAMHEADER.
                    video = ReadCode(reader) == "vids";
                    if (!video)
                        return false;
                }
                else if (id == "strf" && video && size >= 20)
                {
                    // BITMAPINFOHEADER: biSize, biWidth, biHeight, biPlanes, then biBitCount and
                    // biCompression.
                    reader.ReadBytes(14);
                    int bitCount = reader.ReadUInt16();
                    uint compression = reader.ReadUInt32();

                    MediaInfo.bitsPerPixel = bitCount;
                    MediaInfo.fourCC = CodeText(compression);
                    MediaInfo.videoSubType = new Guid(compression, 0x0000, 0x0010, 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71);
                    MediaInfo.FourCCDescription = Describe(compression);
                    return true;
                }
                stream.Position = next;
            }
            return false;
        }

        /// <summary>
        /// Reads a four-character chunk or list code.
        /// </summary>
        private static string ReadCode(BinaryReader reader)
        {
            byte[] bytes = reader.ReadBytes(4);
            if (bytes.Length < 4)
                throw new EndOfStreamException();
            return Encoding.ASCII.GetString(bytes);
        }

        /// <summary>
        /// The code's four characters, lowest byte first. A code that is not printable text, such
        /// as 0 for uncompressed RGB, is given as its number.
        /// </summary>
        private static string CodeText(uint code)
        {
            StringBuilder text = new StringBuilder(4);
            for (int shift = 0; shift < 32; shift += 8)
            {
                char c = (char)((code >> shift) & 0xFF);
                if (c < ' ' || c > '~')
                    return code.ToString();
                text.Append(c);
            }
            return text.ToString();
        }

        private static string Describe(uint code)
        {
            if (code == BiRgb)
                return "Uncompressed RGB";
            switch (CodeText(code).ToUpperInvariant())
            {
                case "DIVX":
                    return "DivX 4 (MPEG-4 Part 2)";
                case "DX50":
                    return "DivX 5 (MPEG-4 Part 2)";
                case "XVID":
                    return "Xvid (MPEG-4 Part 2)";
                case "MJPG":
                    return "Motion JPEG";
                case "H264":
                case "AVC1":
                    return "H.264 / MPEG-4 AVC";
                default:
                    return "Unknown";
            }
        }
    }
}
