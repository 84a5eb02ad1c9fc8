// Stand-in for the 3D renderer. It keeps the camera, the view presets and the display flags,
// maps panel pixels to the ground plane and back as a plain top view from the camera, draws
// nothing, and its snapshots are blank (black) bitmaps.
using System;
using System.Drawing;

namespace VSDSupport.VisualCreator
{
    public class VisualViewer
    {
        public float CameraX, CameraY = 100, CameraZ, CameraRX = -90, CameraRY, CameraRZ;
        public int FieldOfView = 60;
        public bool ShowSky = true;
        public bool ShowPositions = true;
        public bool ShowPositionNames = true;
        public Size ViewSize = new Size(1, 1);

        public void SetCamera(float x, float y, float z, float rx, float ry, float rz)
        {
            CameraX = x; CameraY = y; CameraZ = z; CameraRX = rx; CameraRY = ry; CameraRZ = rz;
        }

        public void FrontView() { SetCamera(0, 10, -100, 0, 0, 0); }
        public void LeftView() { SetCamera(-100, 10, 0, 0, 90, 0); }
        public void TopView() { SetCamera(0, 100, 0, -90, 0, 0); }

        /// <summary>Ground units per pixel seen from the camera's height.</summary>
        public float Scale
        {
            get
            {
                float height = Math.Max(1f, Math.Abs(CameraY));
                return (float)(2 * height * Math.Tan(FieldOfView * Math.PI / 360) / Math.Max(1, ViewSize.Height));
            }
        }

        /// <summary>The ground point (X, Z) under a pixel of the view.</summary>
        public PointF ScreenToGround(Point p)
        {
            return new PointF(CameraX + (p.X - ViewSize.Width / 2f) * Scale, CameraZ + (p.Y - ViewSize.Height / 2f) * Scale);
        }

        public Point GroundToScreen(float x, float z)
        {
            return new Point((int)Math.Round((x - CameraX) / Scale + ViewSize.Width / 2f), (int)Math.Round((z - CameraZ) / Scale + ViewSize.Height / 2f));
        }

        /// <summary>A view that shows nothing: the viewer's black background.</summary>
        public Bitmap Snapshot(int width, int height)
        {
            Bitmap snapshot = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(snapshot))
            {
                g.Clear(Color.Black);
            }
            return snapshot;
        }
    }
}
