/*
 * Impedance histogram control that reuses the base histogram painting, delegating each slice's
 * drawing to that timeline slice's DrawImpedance. It layers an optional watermark image and a
 * stream-specific watermark text on top. The caller-supplied image is kept untouched, while a
 * separate translucent copy is generated when the image or opacity changes. WatermarkSize and
 * WatermarkAlign decide where that copy is drawn during DrawAdditionalDecorations, and watermark
 * setters repaint the control after a change.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RENTAVIA.Utilities.Histogram;

namespace CfmUI.Graphs
{
    public class CfmGraphImpedance : CfmGraphHistogram
    {
        /// <summary>
        /// The caller's image, returned unchanged by WatermarkImage.
        /// </summary>
        private Image watermarkImageOriginal;
        /// <summary>
        /// Translucent copy produced by ChangeImageOpaqueLevel; this is the image actually drawn.
        /// </summary>
        private Image watermarkImage;
        private IContainer components;

        // watermark related props
        private float watermarkOpaqueLevel = 0.5f;
        private ContentAlignment watermarkAlign = ContentAlignment.BottomRight;
        private Size watermarkSize = Size.Empty;
        private bool keepAspectRatio = true;

        /// <summary>
        /// Don't release the initial custom image. This control should just
        /// draw it. Do not use this image to create another image to display.
        /// Otherwise, we would have to release different images.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public Image WatermarkImage
        {
            get
            {
                return watermarkImageOriginal;
            }
            set
            {
                watermarkImageOriginal = value;
                GenerateWatermarkImage();

                // With no size set yet, the image's own size becomes the watermark size; passing
                // it through WatermarkSize leaves it unchanged because its ratio already matches.
                if (watermarkSize.IsEmpty && watermarkImageOriginal != null)
                    WatermarkSize = watermarkImageOriginal.Size;
                Refresh();
            }
        }

        /// <summary>
        /// Gets/sets the opaque level to be applied to the "WatermarkImage"
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public float WatermarkOpaqueLevel
        {
            get
            {
                return watermarkOpaqueLevel;
            }
            set
            {
                // The change test runs before clamping, so out-of-range values are pinned to 0 or
                // 1, e.g. 1.5 stores 1, and the copy is rebuilt only when the raw value differs.
                if (watermarkOpaqueLevel != value)
                {
                    watermarkOpaqueLevel = value;
                    if (watermarkOpaqueLevel < 0f)
                        watermarkOpaqueLevel = 0f;
                    else if (watermarkOpaqueLevel > 1f)
                        watermarkOpaqueLevel = 1f;

                    GenerateWatermarkImage();
                    Refresh();
                }
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        public ContentAlignment WatermarkAlign
        {
            get
            {
                return watermarkAlign;
            }
            set
            {
                if (watermarkAlign != value)
                {
                    watermarkAlign = value;
                    Refresh();
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public Size WatermarkSize
        {
            get
            {
                return watermarkSize;
            }
            set
            {
                if (watermarkSize != value)
                {
                    watermarkSize = value;
                    // The stored size is enlarged in one dimension to match the image's
                    // proportions, never shrunk. For a 200x100 image, 50x50 becomes 100x50 and
                    // 300x50 becomes 300x150, and a size with matching ratio is kept as given.
                    if (keepAspectRatio && watermarkImageOriginal != null)
                    {
                        int newWidth = (int)Math.Round(1.0 * value.Height *
                            watermarkImageOriginal.Width / watermarkImageOriginal.Height);

                        if (newWidth > value.Width)
                            watermarkSize.Width = newWidth;
                        else if (newWidth < value.Width)
                            watermarkSize.Height =
                                (int)Math.Round(1.0 * value.Width *
                                watermarkImageOriginal.Height / watermarkImageOriginal.Width);
                    }
                    Refresh();
                }
            }
        }

        [Category("CFM")]
        [Browsable(true)]
        [Description("Set the corresponding CFM stream name to reflect cfm graph red marks")]
        public string CorrespondingCfmStream { get; set; }

        public CfmGraphImpedance()
        {
            InitializeComponent();

            // Line lists and bottom offset are copied from OlyIMPHistogram's static values.
            LightLines = OlyIMPHistogram.LightLines;
            DarkLines = OlyIMPHistogram.DarkLines;
            BottomOffset = OlyIMPHistogram.IMP_ZERO_OFFSET;
        }

        /// <summary>
        /// Each slice draws itself from the timeline by index, with this control passed as the
        /// drawing target.
        /// </summary>
        protected override void DrawHistogram(string streamId, PaintEventArgs pe, int idx)
        {
            StateController.Data.Timeline.ByIndex[idx].DrawImpedance(streamId, pe, this);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {            
            // The graphics container isolates transform and clip changes made during base
            // painting, and EndContainer restores the previous state.
            System.Drawing.Drawing2D.GraphicsContainer container = pe.Graphics.BeginContainer();

            base.OnPaint(pe);

            pe.Graphics.EndContainer(container);
        }

        protected override void DrawAdditionalDecorations(PaintEventArgs pe)
        {
            // Base decorations come first, so the image is painted over them.
            base.DrawAdditionalDecorations(pe);
            DrawWatermarkImage(pe.Graphics, watermarkImage);
        }


        /// <summary>
        /// Generate watermarkImage to be drawn on the screen
        /// </summary>
        private void GenerateWatermarkImage()
        {
            if (watermarkImageOriginal == null)
                return;
            watermarkImage = ChangeImageOpaqueLevel(watermarkImageOriginal, watermarkOpaqueLevel);
        }


        /// <summary>
        /// Changes a copy of an original image's opaque level
        /// </summary>
        /// <param name="originalImage"></param>
        /// <param name="opaqueCoefficent">should be from 0 to 1</param>
        /// <returns></returns>
        private Image ChangeImageOpaqueLevel(Image originalImage,
            float opaqueCoefficent)
        {
            if (originalImage == null)
            {
                return null;
            }

            // The new bitmap matches the source size and has an alpha channel so the copy can be
            // drawn in its place.
            Image newImage = new Bitmap(originalImage.Width,
                originalImage.Height,
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(newImage))
            {
                // Identity colour matrix except the alpha diagonal, so each pixel's alpha is
                // multiplied by the coefficient while RGB stays the same; e.g. 0.5 turns an alpha
                // of 255 into about 127.
                float[][] matrixItems = {
   								new float[] {1, 0, 0, 0, 0},
   								new float[] {0, 1, 0, 0, 0},
   								new float[] {0, 0, 1, 0, 0},
   								new float[] {0, 0, 0, opaqueCoefficent, 0},
   								new float[] {0, 0, 0, 0, 0}};

                System.Drawing.Imaging.ColorMatrix colorMatrix
                    = new System.Drawing.Imaging.ColorMatrix(matrixItems);

                System.Drawing.Imaging.ImageAttributes imageAttributes
                    = new System.Drawing.Imaging.ImageAttributes();

                imageAttributes.SetColorMatrix(colorMatrix,
                    System.Drawing.Imaging.ColorMatrixFlag.Default,
                    System.Drawing.Imaging.ColorAdjustType.Bitmap);

                // Drawing into a rectangle of the source's own size copies pixels one-to-one with
                // only alpha scaled.
                g.DrawImage(originalImage,
                    new Rectangle(0, 0, newImage.Width, newImage.Height),
                    0, 0, originalImage.Width,
                    originalImage.Height,
                    GraphicsUnit.Pixel,
                    imageAttributes);
            }

            // The caller owns the returned bitmap.
            return newImage;
        }


        private void DrawWatermarkImage(Graphics graphics,
            Image imageToDraw)
        {
            if (graphics == null || imageToDraw == null)
                return;

            // An empty WatermarkSize falls back to the generated image's pixel size.
            Size sizeToDraw = watermarkSize.IsEmpty ?
                watermarkImage.Size : watermarkSize;

            // Offsets are computed against the client area, e.g. a 100x50 image in a 400x200
            // control gives centre (150, 75) and bottom-right (300, 150); a larger image gives
            // negative offsets and overflows the edges.
            int centerX = (this.ClientRectangle.Width - sizeToDraw.Width) / 2;
            int centerY = (this.ClientRectangle.Height - sizeToDraw.Height) / 2;

            int rightX = this.ClientRectangle.Width - sizeToDraw.Width;
            int bottomY = this.ClientRectangle.Height - sizeToDraw.Height;
            Point pointDraw = Point.Empty;
            // A value outside the nine cases leaves the drawing point at (0, 0).
            switch (watermarkAlign)
            {
                case ContentAlignment.TopLeft:
                    pointDraw.X = 0;
                    pointDraw.Y = 0;
                    break;
                case ContentAlignment.TopCenter:
                    pointDraw.X = centerX;
                    pointDraw.Y = 0;
                    break;
                case ContentAlignment.TopRight:
                    pointDraw.X = rightX;
                    pointDraw.Y = 0;
                    break;
                case ContentAlignment.MiddleLeft:
                    pointDraw.X = 0;
                    pointDraw.Y = centerY;
                    break;
                case ContentAlignment.MiddleCenter:
                    pointDraw.X = centerX;
                    pointDraw.Y = centerY;
                    break;
                case ContentAlignment.MiddleRight:
                    pointDraw.X = rightX;
                    pointDraw.Y = centerY;
                    break;
                case ContentAlignment.BottomLeft:
                    pointDraw.X = 0;
                    pointDraw.Y = bottomY;
                    break;
                case ContentAlignment.BottomCenter:
                    pointDraw.X = centerX;
                    pointDraw.Y = bottomY;
                    break;
                case ContentAlignment.BottomRight:
                    pointDraw.X = rightX;
                    pointDraw.Y = bottomY;
                    break;
            }

            Rectangle imageRect = new Rectangle(pointDraw, sizeToDraw);

            // The image is scaled to the target rectangle rather than drawn at its native size.
            graphics.DrawImage(imageToDraw, imageRect);
        }

        /// <summary>
        /// Maps the three impedance stream ids to their resource strings; any other StreamId yields
        /// an empty string.
        /// </summary>
        protected override string GetWatermarkText ()
        {
            switch (StreamId)
            {
                case "LeftImpedanceHistogram": return Properties.Resources.Watermark_ImpedanceLeft;
                case "RightImpedanceHistogram": return Properties.Resources.Watermark_ImpedanceRight;
                case "CrossImpedanceHistogram": return Properties.Resources.Watermark_ImpedanceCross;
            }
            return string.Empty;
        }

        /// <summary>
        /// Releases the component container before base disposal; the caller's original image is
        /// left for the caller to release.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
