/*
 * Writes a Waveform to disk as a PCM WAV file with a 44-byte header: the RIFF tag and size, a
 * 16-byte fmt chunk declaring format 1, the channel count, the sample rate and 16 bits per sample,
 * then the data chunk. The header sizes assume two bytes per written sample, and the samples
 * follow in index order.
 */
using System;
using VSDSupport.VisualCreator;
using System.IO;

namespace DalroTix
{
    public class WAVUtilities
    {
        public static void SaveWAVFile(Waveform waveform, string destFilename)
        {
            BinaryWriter writer = new BinaryWriter(new FileStream(destFilename,FileMode.Create));
            writer.Write((byte)'R');
            writer.Write((byte)'I');
            writer.Write((byte)'F');
            writer.Write((byte)'F');
            // The RIFF size leaves out its own 8 bytes of tag and size field, so 1000 samples give
            // 44 + 2000 − 8 = 2036.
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
            writer.Write(16);
            writer.Write((Int16)1);
            writer.Write((Int16)waveform.WaveformChannelCount);
            writer.Write(waveform.WaveformFrequency);
            // Byte rate and block align both assume 2 bytes per sample per channel; 44,100 Hz
            // stereo gives 176,400 and 4.
            Int32 byteRate = waveform.WaveformFrequency * waveform.WaveformChannelCount * 2;
            writer.Write(byteRate);
            Int16 blockAlign = (Int16)(waveform.WaveformChannelCount * 2);
            writer.Write(blockAlign);
            writer.Write((Int16)16);
            writer.Write((byte)'d');
            writer.Write((byte)'a');
            writer.Write((byte)'t');
            writer.Write((byte)'a');
            Int32 dataSize = waveform.WaveformLength;
            writer.Write(dataSize*2);
            for (Int32 i = 0; i < dataSize; i++)
            {
                // Samples are written in order, so multichannel data must already be interleaved.
                writer.Write(waveform[i]);
            }
            writer.Flush();
            writer.Close();
        }
    }
}
