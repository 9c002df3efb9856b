namespace CfmUI.Containers
{
	/// <summary>
	/// Represents results return after some Thread operation, event info
	/// </summary>
	internal class CfmStudyOperationResult
	{
		/// <summary>
		/// Result identification.
		/// </summary>
		public readonly ECfmStudyOperationResultTag ResultTag;
		/// <summary>
		/// Description.
		/// </summary>
		public string Message;

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="resultTag">Result identification.</param>
		/// <param name="message">Description.</param>
		public CfmStudyOperationResult(ECfmStudyOperationResultTag resultTag, string message)
		{
			// ResultTag is readonly and fixed here, while Message stays a public field that later
			// code may overwrite.
			ResultTag = resultTag;
			Message = message;
		}
	}
}
