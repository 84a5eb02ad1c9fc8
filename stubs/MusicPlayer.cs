// Stand-in for the sound device: it plays nothing and keeps the playing position in ms with a
// clock.
using System.Diagnostics;

namespace VSDSupport.VisualCreator
{
    public class MusicPlayer
    {
        private Stopwatch clock = new Stopwatch();
        private int start;

        public int Position
        {
            get { return start + (int)clock.ElapsedMilliseconds; }
            set
            {
                bool playing = clock.IsRunning;
                start = value;
                clock.Reset();
                if (playing)
                {
                    clock.Start();
                }
            }
        }

        public void Play() { clock.Start(); }

        public void Pause()
        {
            start = Position;
            clock.Reset();
        }

        public void Stop()
        {
            clock.Reset();
            start = 0;
        }
    }
}
