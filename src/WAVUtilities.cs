using System;
using VSDSupport.VisualCreator;
using DalroTix;
using System.IO;

namespace DalroTix
{
    public class WAVUtilities
    {
        /// <summary>
        /// Writes a 44-byte RIFF/WAVE header followed by 16-bit PCM samples. WaveformLength counts
        /// samples across all channels, at 2 bytes each.
        /// </summary>
        public static void SaveWAVFile(Waveform waveform, string destFilename)
        {
            BinaryWriter writer = new BinaryWriter(new FileStream(destFilename,FileMode.Create));
            writer.Write((byte)'R');
            writer.Write((byte)'I');
            writer.Write((byte)'F');
            writer.Write((byte)'F');
            // The RIFF size excludes the first 8 bytes: 36 header bytes plus the data bytes.
            // Example: 1000 samples give 44 + 2000 - 8 = 2036.
            Int32 fileSize = 44 + waveform.WaveformLength * 2 - 8;
            writer.Write(fileSize);
            writer.Write((byte)'W');
            writer.Write((byte)'A');
            writer.Write((byte)'V');
            writer.Write((byte)'E');
            writer.Write((byte)'f');
            writer.Write((byte)'m');
            writer.Write((byte)'t');
            writer.Write((byte)' ');
            // The fmt chunk is 16 bytes long, and format 1 is uncompressed PCM.
            writer.Write((Int32)16);
            writer.Write((Int16)1);
            writer.Write((Int16)waveform.WaveformChannelCount);
            writer.Write((Int32)waveform.WaveformFrequency);
            Int32 byteRate = waveform.WaveformFrequency * waveform.WaveformChannelCount * 2;
            writer.Write((Int32)byteRate);
            Int16 blockAlign = (Int16)(waveform.WaveformChannelCount * 2);
            writer.Write((Int16)blockAlign);
            writer.Write((Int16)16);
            writer.Write((byte)'d');
            writer.Write((byte)'a');
            writer.Write((byte)'t');
            writer.Write((byte)'a');
            Int32 dataSize = waveform.WaveformLength;
            writer.Write((Int32)dataSize*2);
            for (Int32 i = 0; i < dataSize; i++)
            {
                // Each sample is cast to Int16. Samples are written in order, so multichannel data
                // must already be interleaved.
                writer.Write((Int16)waveform[i]);
            }
            writer.Flush();
            writer.Close();
        }
    }
}
