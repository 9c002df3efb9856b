/*
 * Immutable description of one vertical line in an EEG stream view: either a slice border,
 * possibly flagged as covered by an NSZ event, or a major or minor gridline.
 */
namespace CfmUI.DataModel
{
    public class CfmEegStreamVerticalLine
    {
        public enum EVerticalLineType { SliceBorder, GridlineMajor, GridlineMinor, };

        public readonly EVerticalLineType LineType;
        public readonly bool IsCoveredByNSZEvent;

        public CfmEegStreamVerticalLine(CfmEegStreamVerticalLine.EVerticalLineType lineType)
        {
            this.LineType = lineType;
            this.IsCoveredByNSZEvent = false;
        }

        /// <summary>
        /// Always a slice border; this is the only constructor that can set the covered flag.
        /// </summary>
        public CfmEegStreamVerticalLine(bool isCoveredByNSZEvent)
        {
            this.LineType = EVerticalLineType.SliceBorder;
            this.IsCoveredByNSZEvent = isCoveredByNSZEvent;
        }
       
    }
}
