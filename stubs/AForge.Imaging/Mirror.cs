// Stands in for AForge.Imaging.Filters.Mirror (AForge.NET): flips an image in place, vertically
// and/or horizontally.
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Mirror
    {
        public Mirror(bool mirrorX, bool mirrorY)
        {
            MirrorX = mirrorX;
            MirrorY = mirrorY;
        }

        /// <summary>
        /// Flip about the horizontal axis (top and bottom swap).
        /// </summary>
        public bool MirrorX { get; set; }

        /// <summary>
        /// Flip about the vertical axis (left and right swap).
        /// </summary>
        public bool MirrorY { get; set; }

        public void ApplyInPlace(Bitmap image)
        {
            if (MirrorX && MirrorY)
            {
                image.RotateFlip(RotateFlipType.RotateNoneFlipXY);
            }
            else if (MirrorX)
            {
                image.RotateFlip(RotateFlipType.RotateNoneFlipY);
            }
            else if (MirrorY)
            {
                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
        }
    }
}
