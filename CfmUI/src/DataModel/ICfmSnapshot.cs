/*
 * Lets an object report whether it can take a snapshot and how large that snapshot is, and draw it
 * into a rectangle of a Bitmap; each call takes an untyped param.
 */
using System.Drawing;

namespace CfmUI.DataModel
{
    public interface ICfmSnapshot
    {
        void TakeSnapshot(Bitmap canvas, Rectangle targetBounds, object param);

        Size MeasureSnapshot(object param);

        bool CanTakeSnapshot(object param);
    }
}
