/*
 * Turns snapshot data into one 24-bit image and pages it for a printer. CreateSnapshotImage makes
 * two passes over the snapshot's image names: the first only measures graph widths to fix one
 * common width, and the second renders the text parts at that width and stacks every part on a
 * white canvas. PreparePrinting builds that image once and stores it, with its scale, slice height
 * and page count, in fields that each PrintPage call reads. PreparePrinting must therefore run
 * before GetPrintingPageCount and PrintPage. Dispose releases the stored image and both fonts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using CfmShared.Streams;
using CfmUI.Properties;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Renders a snapshot: its parts are stacked top to bottom in the order they were registered,
    /// the information and marker parts as text, the graphs as their images (the caret drawn
    /// over the CFM graph). The result is one image, or pages for a printer.
    /// </summary>
    public class CfmSnapshotHelper : IDisposable
    {
        /// <summary>
        /// Pixel format of snapshot images.
        /// </summary>
        public const PixelFormat pixelFormat = PixelFormat.Format24bppRgb;

        /// <summary>
        /// Width used when no graph image is present, for example a snapshot made only of the
        /// information and marker parts.
        /// </summary>
        private const int DefaultWidth = 800;
        /// <summary>
        /// Margin around rendered text lines, and the gap added under the print header.
        /// </summary>
        private const int Padding = 8;

        /// <summary>
        /// Both fonts belong to the helper and are released in Dispose; the title font heads
        /// printed pages, and the text font renders the information and marker parts.
        /// </summary>
        private readonly Font titleFont = new Font("Verdana", 14F, FontStyle.Bold);
        private readonly Font textFont = new Font("Verdana", 10F);

        /// <summary>
        /// Print layout state: written by PreparePrinting, read by PrintPage, and cleared by
        /// ReleasePrintImage, which also owns disposal of the image.
        /// </summary>
        private Bitmap printImage;
        private string printDocumentName;
        private Rectangle printBounds;
        private float printScale;
        private int printSliceHeight;
        private int printPageCount;

        /// <summary>
        /// Draws the whole snapshot into one new image; with deidentify the patient part shows
        /// the de-identified details.
        /// </summary>
        public Bitmap CreateSnapshotImage(CfmSnapshotData snapshotData, bool deidentify)
        {
            // Every bitmap collected here is disposed in the finally block, whether stitching
            // succeeds or throws; the returned stitch is a separate new bitmap that the caller
            // must dispose.
            List<Bitmap> parts = new List<Bitmap>();
            try
            {
                int width = 0;
                // The measuring pass disposes each graph image as soon as its width is read, so
                // the second pass fetches the images again. Text parts are skipped because they
                // are drawn at whatever width this pass chooses.
                foreach (ECfmSnapshotImageName name in snapshotData.ImageNames)
                {
                    if (name == ECfmSnapshotImageName.Information || name == ECfmSnapshotImageName.Markers)
                        continue;
                    Bitmap image = snapshotData.GetImage(name);
                    if (image != null)
                        width = Math.Max(width, image.Width);
                    image?.Dispose();
                }
                if (width == 0)
                    width = DefaultWidth;

                // Parts are stacked in ImageNames order; a null part (no image, or text with no
                // lines) is skipped and takes no height.
                foreach (ECfmSnapshotImageName name in snapshotData.ImageNames)
                {
                    Bitmap part;
                    if (name == ECfmSnapshotImageName.Information)
                        part = RenderText(InformationLines(snapshotData, deidentify), width);
                    else if (name == ECfmSnapshotImageName.Markers)
                        part = RenderText(MarkerLines(snapshotData), width);
                    else
                    {
                        // The caret is drawn onto the fetched CFM image itself before that image
                        // is stacked.
                        part = snapshotData.GetImage(name);
                        if (part != null && name == ECfmSnapshotImageName.CfmGraph)
                            DrawCaret(part, snapshotData);
                    }
                    if (part != null)
                        parts.Add(part);
                }

                int height = 0;
                foreach (Bitmap part in parts)
                    height += part.Height;

                // Math.Max keeps the height positive when no part exists, giving a 1-pixel white
                // strip. Parts narrower than the width are drawn at their own size and leave white
                // on the right.
                Bitmap stitch = new Bitmap(width, Math.Max(height, 1), pixelFormat);
                using (Graphics g = Graphics.FromImage(stitch))
                {
                    g.Clear(Color.White);
                    int y = 0;
                    foreach (Bitmap part in parts)
                    {
                        g.DrawImage(part, 0, y, part.Width, part.Height);
                        y += part.Height;
                    }
                }
                return stitch;
            }
            finally
            {
                foreach (Bitmap part in parts)
                    part.Dispose();
            }
        }

        /// <summary>
        /// Lays the snapshot out on pages of the given bounds: scaled to the page width, cut into
        /// as many pages as its height needs, each headed by the document name.
        /// </summary>
        public void PreparePrinting(Graphics measurementGraphics, Rectangle pageBounds, CfmSnapshotData snapshotData,
            string documentName, bool deidentify)
        {
            // Releasing first means a repeated PreparePrinting frees the image from the previous
            // layout.
            ReleasePrintImage();
            printImage = CreateSnapshotImage(snapshotData, deidentify);
            printDocumentName = documentName ?? string.Empty;
            printBounds = pageBounds;

            // The header is the title's measured height rounded up, plus Padding; PrintPage
            // recomputes it the same way with its own graphics.
            int headerHeight = (int)Math.Ceiling(measurementGraphics.MeasureString(printDocumentName, titleFont).Height) + Padding;
            // Scaling only shrinks: a page 600 wide with an image 800 wide gives 0.75, while a
            // narrower image stays at 1.
            printScale = Math.Min(1f, (float)pageBounds.Width / printImage.Width);
            int availableHeight = pageBounds.Height - headerHeight;
            // Slice height is given in image rows: 900 free page pixels at scale 0.75 hold 1200
            // rows; the floor of 1 keeps later divisions away from zero.
            printSliceHeight = Math.Max(1, (int)(availableHeight / printScale));
            // Ceiling division: an image 2500 rows high with 1200-row slices gives (2500 + 1199) /
            // 1200 = 3 pages; when the header leaves no room, the count is 0.
            printPageCount = availableHeight <= 0 ? 0 : (printImage.Height + printSliceHeight - 1) / printSliceHeight;
        }

        /// <summary>
        /// Pages laid out by the last <see cref="PreparePrinting"/>.
        /// </summary>
        public int GetPrintingPageCount()
        {
            // Reports 0 before any PreparePrinting and after Dispose.
            return printImage == null ? 0 : printPageCount;
        }

        /// <summary>
        /// Draws one laid-out page.
        /// </summary>
        public void PrintPage(Graphics graphics, int pageIndex)
        {
            // An unprepared helper or an out-of-range page index draws nothing.
            if (printImage == null || pageIndex < 0 || pageIndex >= printPageCount)
                return;

            graphics.DrawString(printDocumentName, titleFont, Brushes.Black, printBounds.Left, printBounds.Top);
            int headerHeight = (int)Math.Ceiling(graphics.MeasureString(printDocumentName, titleFont).Height) + Padding;

            int sourceTop = pageIndex * printSliceHeight;
            // The last page takes only the remaining rows: in the 2500-row example, page 2 starts
            // at row 2400 and copies min(1200, 100) = 100 rows.
            int sourceHeight = Math.Min(printSliceHeight, printImage.Height - sourceTop);
            Rectangle source = new Rectangle(0, sourceTop, printImage.Width, sourceHeight);
            // The slice is drawn directly under the header, scaled by printScale in both
            // directions.
            Rectangle target = new Rectangle(printBounds.Left, printBounds.Top + headerHeight,
                (int)(printImage.Width * printScale), (int)(sourceHeight * printScale));
            graphics.DrawImage(printImage, target, source, GraphicsUnit.Pixel);
        }

        public void Dispose()
        {
            // Releases the print image and then both fonts.
            ReleasePrintImage();
            titleFont.Dispose();
            textFont.Dispose();
        }

        private void ReleasePrintImage()
        {
            if (printImage != null)
            {
                printImage.Dispose();
                printImage = null;
            }
            // Resetting the count makes PrintPage draw nothing until the next PreparePrinting.
            printPageCount = 0;
        }

        private static List<string> InformationLines(CfmSnapshotData snapshotData, bool deidentify)
        {
            // The deidentify flag picks the patient record; when the chosen record is null, only
            // the title, print and system lines appear.
            CfmSnapshotData.PatientInformation patient = deidentify ? snapshotData.PatientInfoDeidentified : snapshotData.PatientInfo;
            List<string> lines = new List<string>();
            // Section headings are added as bare lines, while AddLine writes label and value as
            // "label: value".
            lines.Add(Resources.Snapshot_Title);
            AddLine(lines, Resources.Snapshot_Printed, snapshotData.PrintDate);
            AddLine(lines, Resources.Snapshot_System, snapshotData.UnitName + " " + snapshotData.SoftwareVersion);
            AddLine(lines, Resources.Snapshot_TimeZoneName, TimeZoneInfo.Local.StandardName);
            if (patient != null)
            {
                lines.Add(Resources.Snapshot_PatientInfo);
                AddLine(lines, Resources.Snapshot_PatientName, patient.PatientName);
                AddLine(lines, Resources.Snapshot_PatientId, patient.PatientId);
                AddLine(lines, Resources.Snapshot_PatientDateOfBirth, patient.DateTimeOfBirth);
                AddLine(lines, Resources.Snapshot_PatientGender, patient.Gender);
                AddLine(lines, Resources.Snapshot_GestationalAge, patient.GestationalAge);
                AddLine(lines, Resources.Snapshot_CurrentWeight, patient.CurrentWeight);
                lines.Add(Resources.Snapshot_SessionInfo);
                AddLine(lines, Resources.Snapshot_StudyId, patient.StudyId);
                AddLine(lines, Resources.Snapshot_SessionDate, patient.SessionDate);
                AddLine(lines, Resources.Snapshot_ClinicianInitials, patient.ClinicianInitials);
                AddLine(lines, Resources.Snapshot_Comment, patient.Comment);
            }
            return lines;
        }

        private static void AddLine(List<string> lines, string label, string value)
        {
            // A null value leaves nothing after the colon, as in "label: ".
            lines.Add(string.Format("{0}: {1}", label, value ?? string.Empty));
        }

        private static List<string> MarkerLines(CfmSnapshotData snapshotData)
        {
            List<string> lines = new List<string>();
            if (snapshotData.MarkerInfoList != null)
            {
                foreach (CfmSnapshotData.MarkerInformation marker in snapshotData.MarkerInfoList)
                {
                    // Each marker always yields its first line, empty when null, and a second line
                    // indented by four spaces only when that line is non-empty.
                    lines.Add(marker.Line1 ?? string.Empty);
                    if (!string.IsNullOrEmpty(marker.Line2))
                        lines.Add("    " + marker.Line2);
                }
            }
            return lines;
        }

        private Bitmap RenderText(List<string> lines, int width)
        {
            // Returning null for no lines makes CreateSnapshotImage leave the part out.
            if (lines.Count == 0)
                return null;

            // Each line takes the font height plus 2: with a font height of 16, five lines need 5
            // × 18 + 2 × 8 = 106 pixels.
            int lineHeight = textFont.Height + 2;
            Bitmap bitmap = new Bitmap(width, lines.Count * lineHeight + 2 * Padding, pixelFormat);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                for (int i = 0; i < lines.Count; i++)
                    g.DrawString(lines[i], textFont, Brushes.Black, Padding, Padding + i * lineHeight);
            }
            return bitmap;
        }

        /// <summary>
        /// The caret was taken on a graph CfmGraphWidth pixels wide; it is drawn at the same
        /// relative place on the image.
        /// </summary>
        private static void DrawCaret(Bitmap cfmImage, CfmSnapshotData snapshotData)
        {
            // A negative caret position or a non-positive graph width draws nothing; the width
            // check also keeps the division below away from zero.
            if (snapshotData.CaretPixelPosition < 0 || snapshotData.CfmGraphWidth <= 0)
                return;
            // The long cast keeps the product from overflowing int. For example, caret 300 on a
            // graph 600 wide, drawn on an image 800 wide, gives x = 300 × 800 / 600 = 400.
            int x = (int)((long)snapshotData.CaretPixelPosition * cfmImage.Width / snapshotData.CfmGraphWidth);
            using (Graphics g = Graphics.FromImage(cfmImage))
            using (Pen caretPen = new Pen(Color.Red, 1))
                g.DrawLine(caretPen, x, 0, x, cfmImage.Height);
        }
    }
}
