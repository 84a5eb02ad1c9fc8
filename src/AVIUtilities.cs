/*
 * Writes an uncompressed video file one frame at a time, then fills in the sizes at the end. The
 * constructor writes every header with zero placeholders for the sizes it cannot know yet and
 * remembers where the 'movi' list starts. Each AddFrame appends one frame chunk and records its
 * offset from that start. Close writes the index from those offsets and then seeks back to patch
 * the four placeholders. The order is fixed: construct, add any number of frames, then call Close
 * exactly once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace DalroTix
{
    /// <summary>
    /// Writes an uncompressed RIFF AVI of 24-bit frames: the headers, a 'movi' list of '00db'
    /// chunks and an 'idx1' index. The sizes and frame counts are filled in by Close.
    /// </summary>
    public class AVIUtilities
    {
        private BinaryWriter writer;
        /// <summary>
        /// frameSize is the byte count of one padded frame. For example, width 101 gives 303 row
        /// bytes, rounded up to 304, times height.
        /// </summary>
        private int width, height, frameSize;
        /// <summary>
        /// moviStart is the stream position of the 'movi' FourCC. The list size field sits 4 bytes
        /// before it, and every index offset is measured from it.
        /// </summary>
        private long moviStart;
        /// <summary>
        /// Each entry is the offset of a frame chunk's '00db' tag relative to moviStart, so the
        /// first frame is at 4.
        /// </summary>
        private List<long> frameOffsets = new List<long>();

        public AVIUtilities(string filename, int width, int height, int framesPerSecond)
        {
            this.width = width;
            this.height = height;
            // Each row of BGR bytes is padded to a multiple of 4 bytes.
            frameSize = ((width * 3 + 3) & ~3) * height;
            writer = new BinaryWriter(new FileStream(filename, FileMode.Create));
            WriteFourCC("RIFF"); writer.Write(0); WriteFourCC("AVI ");
            // The hdrl size is its 'hdrl' tag (4), plus the avih chunk (8 + 56), the strl LIST
            // header (12), the strh chunk (8 + 56) and the strf chunk (8 + 40).
            WriteFourCC("LIST"); writer.Write(4 + 64 + 12 + 64 + 48); WriteFourCC("hdrl");
            WriteFourCC("avih"); writer.Write(56);
            // Microseconds per frame, truncated by integer division; for example, 30 fps gives
            // 33333.
            writer.Write(1000000 / framesPerSecond);
            writer.Write(frameSize * framesPerSecond);
            writer.Write(0);
            writer.Write(0x10);          // AVIF_HASINDEX
            writer.Write(0);             // total frames, at offset 48
            writer.Write(0);
            writer.Write(1);
            writer.Write(frameSize);
            writer.Write(width);
            writer.Write(height);
            writer.Write(new byte[16]);
            WriteFourCC("LIST"); writer.Write(4 + 64 + 48); WriteFourCC("strl");
            WriteFourCC("strh"); writer.Write(56);
            WriteFourCC("vids"); WriteFourCC("DIB ");
            writer.Write(0); writer.Write(0); writer.Write(0);
            writer.Write(1);             // scale
            writer.Write(framesPerSecond);
            writer.Write(0);
            writer.Write(0);             // length in frames, at offset 140
            writer.Write(frameSize);
            writer.Write(-1);
            writer.Write(0);
            writer.Write((short)0); writer.Write((short)0); writer.Write((short)width); writer.Write((short)height);
            WriteFourCC("strf"); writer.Write(40);
            writer.Write(40); writer.Write(width); writer.Write(height);
            writer.Write((short)1); writer.Write((short)24);
            writer.Write(0); writer.Write(frameSize);
            writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
            // The movi LIST size is written as 0 and patched by Close with the distance from
            // moviStart to the end of the last frame.
            WriteFourCC("LIST"); writer.Write(0); moviStart = writer.BaseStream.Position; WriteFourCC("movi");
        }

        private void WriteFourCC(string fourCC)
        {
            foreach (char c in fourCC)
            {
                writer.Write((byte)c);
            }
        }

        /// <summary>
        /// Adds a frame, stored bottom-up as DIBs are.
        /// </summary>
        public void AddFrame(Bitmap frame)
        {
            frameOffsets.Add(writer.BaseStream.Position - moviStart);
            WriteFourCC("00db");
            writer.Write(frameSize);
            // Zero bytes appended to each row to reach the 4-byte row length. For example, width
            // 101 needs 304 - 303 = 1 byte.
            int padding = ((width * 3 + 3) & ~3) - width * 3;
            // Rows go from the bottom up because the positive height in strf marks a bottom-up
            // DIB. The bitmap must be at least width by height pixels, or GetPixel will fail.
            for (int y = height - 1; y >= 0; y--)
            {
                for (int x = 0; x < width; x++)
                {
                    Color c = frame.GetPixel(x, y);
                    writer.Write(c.B); writer.Write(c.G); writer.Write(c.R);
                }
                writer.Write(new byte[padding]);
            }
        }

        public void Close()
        {
            long moviEnd = writer.BaseStream.Position;
            WriteFourCC("idx1");
            writer.Write(frameOffsets.Count * 16);
            foreach (long offset in frameOffsets)
            {
                WriteFourCC("00db");
                writer.Write(0x10);      // AVIIF_KEYFRAME
                writer.Write((int)offset);
                writer.Write(frameSize);
            }
            long end = writer.BaseStream.Position;
            // The RIFF size excludes the 8-byte 'RIFF' tag and size field. All sizes and offsets
            // are stored as 32-bit ints.
            Patch(4, (int)(end - 8));
            // Offsets 48 and 140 are the avih total-frames field and the strh length field, both
            // written as 0 by the constructor.
            Patch(48, frameOffsets.Count);
            Patch(140, frameOffsets.Count);
            Patch(moviStart - 4, (int)(moviEnd - moviStart));
            writer.Close();
        }

        private void Patch(long position, int value)
        {
            writer.BaseStream.Position = position;
            writer.Write(value);
        }
    }
}
