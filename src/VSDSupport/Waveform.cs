/*
 * Loads music into one array of 16-bit samples with its channel count and sample rate, which
 * DurationMillis and the indexer then serve. Load picks the decoder by the .mp3 extension and
 * reads any other name as WAV. The WAV reader walks RIFF chunks, taking channels and rate from
 * "fmt " and samples from "data". The MP3 path converts NLayer's float samples to 16-bit. Before
 * any load the waveform is empty, with 1 channel at 44100 Hz.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NLayer;

namespace VSDSupport.VisualCreator
{
    /// <summary>
    /// The music as 16-bit samples, interleaved over all channels: a 16-bit PCM .wav, or an
    /// .mp3 decoded by NLayer.
    /// </summary>
    public class Waveform
    {
        private short[] samples = new short[0];

        public int WaveformLength
        {
            get { return samples.Length; }
        }

        public int WaveformChannelCount { get; private set; } = 1;

        public int WaveformFrequency { get; private set; } = 44100;

        public short this[int index]
        {
            get { return samples[index]; }
        }

        /// <summary>
        /// The length of the music in milliseconds.
        /// </summary>
        public int DurationMillis
        {
            // Samples per second over all channels is frequency times channels: 882000 stereo
            // samples at 44100 Hz give 882000 * 1000 / 88200 = 10000 ms. The long product keeps
            // large files from overflowing int before the division.
            get { return (int)((long)WaveformLength * 1000 / (WaveformFrequency * WaveformChannelCount)); }
        }

        public void Load(string filename)
        {
            // The extension test ignores case, so "SONG.MP3" also goes to the MP3 decoder.
            if (filename.ToLower().EndsWith(".mp3"))
            {
                LoadMP3(filename);
            }
            else
            {
                LoadWAV(filename);
            }
        }

        private void LoadWAV(string filename)
        {
            using (BinaryReader reader = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read)))
            {
                reader.ReadBytes(12); // "RIFF", its size, "WAVE"
                // Stops once fewer than 8 bytes remain, the size of a chunk header.
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string chunk = new string(reader.ReadChars(4));
                    int size = reader.ReadInt32();
                    if (chunk == "fmt ")
                    {
                        // Skips the 2-byte format code. The data chunk is then read as 16-bit
                        // values, so the file must be 16-bit PCM.
                        reader.ReadInt16();
                        WaveformChannelCount = reader.ReadInt16();
                        WaveformFrequency = reader.ReadInt32();
                        // Eight bytes of the chunk were read above (format, channels, rate); the
                        // rest, such as byte rate and block alignment, is skipped.
                        reader.ReadBytes(size - 8);
                    }
                    else if (chunk == "data")
                    {
                        // The size is in bytes, so a 1000-byte data chunk holds 500 samples; the
                        // method returns here, so chunks after data are not read.
                        samples = new short[size / 2];
                        for (int i = 0; i < samples.Length; i++)
                        {
                            samples[i] = reader.ReadInt16();
                        }
                        return;
                    }
                    else
                    {
                        // RIFF chunks are padded to an even length, so an odd size such as 5 skips
                        // 6 bytes.
                        reader.ReadBytes(size + (size & 1));
                    }
                }
            }
        }

        private void LoadMP3(string filename)
        {
            using (MpegFile mp3 = new MpegFile(filename))
            {
                WaveformChannelCount = mp3.Channels;
                WaveformFrequency = mp3.SampleRate;
                List<short> result = new List<short>();
                float[] buffer = new float[4096];
                int count;
                // ReadSamples returns the number of floats written, 0 at the end; the samples stay
                // interleaved across channels as decoded.
                while ((count = mp3.ReadSamples(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Clamping to -1..1 keeps decoder overshoots from wrapping around, so 1.2
                        // becomes 32767 and -1 becomes -32767.
                        result.Add((short)(Math.Max(-1f, Math.Min(1f, buffer[i])) * 32767));
                    }
                }
                samples = result.ToArray();
            }
        }
    }
}
