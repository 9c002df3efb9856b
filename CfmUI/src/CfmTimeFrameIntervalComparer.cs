/*
 * Equality comparer for CfmTimeInterval that leaves both equality and hashing to the type's own
 * Equals and GetHashCode; object.Equals treats two nulls as equal.
 */
using System.Collections.Generic;

using CfmShared.Data;


namespace CfmUI
{
    /// <summary>
    /// time frame comparer.
    /// </summary>
    internal class CfmTimeFrameIntervalComparer : EqualityComparer<CfmTimeInterval>
    {
        #region Implementations of EqualityComparer

        public override bool Equals(CfmTimeInterval x, CfmTimeInterval y)
        {
            return object.Equals(x, y);
        }

        public override int GetHashCode(CfmTimeInterval obj)
        {
            return obj.GetHashCode();
        }

        #endregion Implementations of EqualityComparer
    }
}
