/*
 * Holds one snapshot of archiving progress: the source study, its stream counts and the current
 * stream's file counts. After Reset, counts of -1 and an empty stream id mean nothing is known
 * yet. The copy constructor lets CfmArchivist store and hand out separate snapshots, so callers
 * never share the object it keeps.
 */
using CfmShared.Data;

namespace CfmArchiver
{
	/// <summary>
	/// Set of simple properties used for detailed archiving progress monitoring
	/// For internal use of CfmArchivist only
	/// </summary>
	public class CfmArchivistProgress
	{
		// Source info
		public CfmStudyInfo SourceStudy { get; private set; }

		public int SourceStudyStreamsTotal { get; internal set; }
		public int SourceStudyStreamsCopied { get; internal set; }

		public string CurrentStreamId { get; internal set; }
		public int CurrentStreamFilesTotal { get; internal set; }
		public int CurrentStreamFilesCopied { get; internal set; }

		#region Constructors
		internal CfmArchivistProgress()
		{
			Reset();
		}

		internal CfmArchivistProgress(CfmStudyInfo sourceStudyInfo)
		{
			// Resets first so all counters start at -1 before the study is attached.
			Reset();

			SourceStudy = sourceStudyInfo;
		}

		internal CfmArchivistProgress(CfmArchivistProgress original)
		{
			// A null study stays null; otherwise the copy keeps the original's study origin.
			SourceStudy = 
				original.SourceStudy == null ? 
				null : 
				original.SourceStudy.Copy(/* no streams*/true, original.SourceStudy.StudyOrigin, /*no property modification flags */false);;

			SourceStudyStreamsTotal = original.SourceStudyStreamsTotal;
			SourceStudyStreamsCopied = original.SourceStudyStreamsCopied;

			CurrentStreamId = original.CurrentStreamId;
			CurrentStreamFilesTotal = original.CurrentStreamFilesTotal;
			CurrentStreamFilesCopied = original.CurrentStreamFilesCopied;
		} 
		#endregion

		#region Reset
		// Clear copy progress
		internal void Reset()
		{
			SourceStudy = null;
			// -1 marks an unknown count, which stays distinct from 0 items copied.
			SourceStudyStreamsCopied = -1;
			SourceStudyStreamsTotal = -1;
			CurrentStreamId = string.Empty;
			CurrentStreamFilesTotal = -1;
			CurrentStreamFilesCopied = -1;
		} 
		#endregion
	}
}
