/*
 * Predicate over a CfmStudyInfo that returns true or false.
 */
using CfmShared.Data;

namespace CfmUI.CustomControls
{
    public delegate bool StudyFilterDelegate(CfmStudyInfo studyInfo);
}
