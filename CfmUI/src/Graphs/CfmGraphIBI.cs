/*
 * Draws an IBI histogram control that renders timeline slices' IBI data and lays an optional faded
 * watermark image over it. Drawing each bar is handed to the timeline slice at the given index.
 * DrawAdditionalDecorations adds the watermark after the base decorations, so it sits on top of
 * them. The watermark keeps two images: the one the caller assigned, and a 32-bit ARGB copy with
 * scaled alpha that is rebuilt when the image or opacity changes. Only the faded copy is drawn.
 * Setters that change a watermark value repaint at once through Refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CfmUI.DataModel;
using CfmUI.Properties;

namespace CfmUI.Graphs
{
    /// <summary>
    /// Displays the contents of a histogram
    /// </summary>
    public class CfmGraphIBI : CfmGraphHistogram
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Alpha multiplier for the watermark, held in 0 to 1 by its setter; 0.5 halves each
        /// pixel's alpha.
        /// </summary>
        private float watermarkOpaqueLevel = 0.5f;
        /// <summary>
        /// Image as the caller assigned it and as WatermarkImage returns it; it is the source of
        /// every faded copy.
        /// </summary>
        private Image watermarkImageOriginal;
        /// <summary>
        /// Faded copy that is actually drawn; stays null until a source image is assigned, because
        /// GenerateWatermarkImage returns early without one.
        /// </summary>
        private Image watermarkImage;
        private ContentAlignment watermarkAlign = ContentAlignment.BottomRight;
        /// <summary>
        /// Drawn size of the watermark; Size.Empty means draw at the faded image's own size.
        /// </summary>
        private Size watermarkSize = Size.Empty;
        /// <summary>
        /// When true, the WatermarkSize setter grows one dimension so the size keeps the source
        /// image's width-to-height ratio.
        /// </summary>
        private bool keepAspectRatio = true;

        [Category("Appearance")]
        [Browsable(true)]
        public Image WatermarkImage
        {
            get { return watermarkImageOriginal; }
            set
            {
                watermarkImageOriginal = value;
                // The faded copy is rebuilt before the repaint below, so that paint already has
                // the new image to draw.
                GenerateWatermarkImage();

                // On first assignment with no size set, the size comes from the image itself; the
                // aspect-ratio step then changes nothing because the ratio already matches.
                if (watermarkSize.IsEmpty && watermarkImageOriginal != null)
                    WatermarkSize = watermarkImageOriginal.Size;

                // repaint
                Refresh();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        public float WatermarkOpaqueLevel
        {
            get { return watermarkOpaqueLevel; }
            set
            {
                // The comparison uses the unclamped value and the clamp decides what is stored:
                // setting 1.5 stores 1, and setting -0.2 stores 0.
                if (watermarkOpaqueLevel != value)
                {
                    watermarkOpaqueLevel = value;
                    if (watermarkOpaqueLevel < 0f)
                        watermarkOpaqueLevel = 0f;
                    else if (watermarkOpaqueLevel > 1f)
                        watermarkOpaqueLevel = 1f;

                    // The faded copy depends on the level, so it must be regenerated or the old
                    // opacity would keep being drawn.
                    GenerateWatermarkImage();

                    // repaint
                    Refresh();
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public ContentAlignment WatermarkAlign
        {
            get { return watermarkAlign; }
            set
            {
                // Alignment only affects placement at draw time, so a repaint is enough and no
                // image is regenerated.
                if (watermarkAlign != value)
                {
                    watermarkAlign = value;

                    // repaint
                    Refresh();
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public Size WatermarkSize
        {
            get { return watermarkSize; }
            set
            {
                if (watermarkSize != value)
                {
                    // set it
                    watermarkSize = value;

                    // adjust the aspect ratio of the image if needed
                    if (keepAspectRatio && watermarkImageOriginal != null)
                    {
                        // The width implied by the requested height is compared with the requested
                        // width, and the smaller side is grown, never shrunk. For a 200x100 image
                        // and a 100x100 request, the implied width is 200 > 100, giving 200x100.
                        // For a 300x100 request, the implied width is 200 < 300, so the height
                        // becomes 300*100/200 = 150, giving 300x150.
                        int imageWidth = (int) Math.Round((1.0*value.Height)*watermarkImageOriginal.Width/
                                                          watermarkImageOriginal.Height);

                        if (imageWidth > value.Width)
                            watermarkSize.Width = imageWidth;
                        else if (imageWidth < value.Width)
                            watermarkSize.Height = (int) Math.Round((1.0*value.Width)*watermarkImageOriginal.Height/watermarkImageOriginal.Width);
                    }

                    // repaint
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Constructs a new <see cref="CfmGraphIBI"/> instance
        /// </summary>
        public CfmGraphIBI()
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            // Gridline settings are read from CfmIBITrending once, at construction.
            LightLines = CfmIBITrending.LightLines;
            DarkLines = CfmIBITrending.DarkLines;
        }


        #region rendering

        /// <summary>
        /// Renders an IBI histogram
        /// </summary>
        protected override void DrawHistogram(string streamId, PaintEventArgs pe, int idx)
        {
            // The slice taken by index from StateController's timeline renders its own IBI data;
            // this control only supplies the stream id, the paint arguments and itself.
            StateController.Data.Timeline.ByIndex[idx].DrawIBI(streamId, pe, this);
        }

        /// <summary>
        /// Raises the Paint event
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The container saves the Graphics state, so any transform, clip or quality setting
            // changed during base painting is undone at EndContainer and does not carry over to
            // later drawing on the same Graphics.
            GraphicsContainer gc = pe.Graphics.BeginContainer();

            base.OnPaint(pe);

            pe.Graphics.EndContainer(gc);
        }

        /// <summary>
        /// Draws the rest of the decorations
        /// </summary>
        protected override void DrawAdditionalDecorations(PaintEventArgs pe)
        {
            // Base decorations come first so the watermark is drawn over them; a null faded copy
            // makes DrawWatermarkImage draw nothing.
            base.DrawAdditionalDecorations(pe);
            DrawWatermarkImage(pe.Graphics, watermarkImage);
        }

        #endregion

        #region Image functionalities

        /// <summary>
        /// Rebuilds the drawn copy from the source image at the current opacity; both the image
        /// setter and the opacity setter call it so the copy follows them.
        /// </summary>
        private void GenerateWatermarkImage()
        {
            if (watermarkImageOriginal == null)
                return;
            watermarkImage = ChangeImageOpaqueLevel(watermarkImageOriginal, watermarkOpaqueLevel);
        }

        private Image ChangeImageOpaqueLevel(Image originalImage, float opaqueCoefficent)
        {
            if (originalImage == null)
                return null;

            // The copy uses a 32-bit format with alpha, so any source format can be drawn
            // into it and faded.
            Image imageToReturn = new Bitmap(originalImage.Width, originalImage.Height, PixelFormat.Format32bppArgb);
            using (Graphics gs = Graphics.FromImage(imageToReturn))
            {
                // The ColorMatrix multiplies each pixel's RGBA vector. The identity diagonal keeps
                // red, green and blue, the fourth diagonal entry scales alpha, and the all-zero
                // last row adds no offset. With coefficient 0.5, an opaque pixel of alpha 255 ends
                // near 127 and a pixel of alpha 100 ends at 50.
                float[][] matrixItems =
                    {
                        new[] {1f, 0f, 0f, 0f, 0f},
                        new[] {0f, 1f, 0f, 0f, 0f},
                        new[] {0f, 0f, 1f, 0f, 0f},
                        new[] {0f, 0f, 0f, opaqueCoefficent, 0f},
                        new[] {0f, 0f, 0f, 0f, 0f}
                    };

                ColorMatrix colMatrix = new ColorMatrix(matrixItems);

                ImageAttributes imgAttribute = new ImageAttributes();
                imgAttribute.SetColorMatrix(
                    colMatrix,
                    ColorMatrixFlag.Default,
                    ColorAdjustType.Bitmap);

                // Source and destination rectangles have the same pixel size, so nothing is scaled
                // and only the color matrix alters the pixels.
                gs.DrawImage(originalImage,
                             new Rectangle(0, 0, imageToReturn.Width, imageToReturn.Height),
                             0, 0,
                             originalImage.Width, originalImage.Height,
                             GraphicsUnit.Pixel, imgAttribute
                    );
            }
            return imageToReturn;
        }

        private void DrawWatermarkImage(Graphics graphics, Image imageToDraw)
        {
            if (graphics == null || imageToDraw == null)
                return;

            // An empty WatermarkSize falls back to the faded image's natural size.
            Size size = watermarkSize.IsEmpty ? watermarkImage.Size : watermarkSize;

            // load center
            int widthCenter = (ClientRectangle.Width - size.Width)/2;
            int heightCenter = (ClientRectangle.Height - size.Height)/2;

            // load right and bottom
            int widthRight = ClientRectangle.Width - size.Width;
            int heightBottom = ClientRectangle.Height - size.Height;

            // place it
            Point location = Point.Empty;
            // Any alignment value outside the nine handled here leaves the location at (0, 0).
            switch (watermarkAlign)
            {
                case ContentAlignment.TopLeft:
                    location.X = 0;
                    location.Y = 0;
                    break;

                case ContentAlignment.TopCenter:
                    location.X = widthCenter;
                    location.Y = 0;
                    break;

                case ContentAlignment.TopRight:
                    location.X = widthRight;
                    location.Y = 0;
                    break;

                case ContentAlignment.MiddleLeft:
                    location.X = 0;
                    location.Y = heightCenter;
                    break;

                case ContentAlignment.MiddleCenter:
                    location.X = widthCenter;
                    location.Y = heightCenter;
                    break;

                case ContentAlignment.MiddleRight:
                    location.X = widthRight;
                    location.Y = heightCenter;
                    break;

                case ContentAlignment.BottomLeft:
                    location.X = 0;
                    location.Y = heightBottom;
                    break;

                case ContentAlignment.BottomCenter:
                    location.X = widthCenter;
                    location.Y = heightBottom;
                    break;

                case ContentAlignment.BottomRight:
                    location.X = widthRight;
                    location.Y = heightBottom;
                    break;
            }

            // draw the image
            Rectangle imageRectangle = new Rectangle(location, size);
            // DrawImage scales to the rectangle, so a WatermarkSize that differs from the image's
            // size stretches the image.
            graphics.DrawImage(imageToDraw, imageRectangle);
        }

        /// <summary>
        /// Gets the text that is being drawn behind the actual IBI value
        /// </summary>
        /// <returns></returns>
        protected override string GetWatermarkText()
        {
            return Resources.Watermark_IBI;
        }

        /// <summary>
        /// Clean up any resources being used.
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

    #endregion
}
