namespace UpdateManager
{
	/// <summary>
	/// The texts UrlProtocol shows and logs.
	/// </summary>
	public class Localized
	{
		/// <summary>
		/// There is one shared instance. The fields are not readonly, so assigning one changes
		/// every later message.
		/// </summary>
		public static readonly Localized T = new Localized();

		public string Install = "Install this package?";
		public string From = "From: ";
		public string Name = "Name: ";
		public string Author = "Author: ";
		public string UpdateQuestion = "Do you want to install it now?";
		public string Update = "Update";
		public string FileNotAvailable = "The package file is not available.";
		/// <summary>
		/// The exception text is appended after this prefix, as it is with CouldNotBeExtracted.
		/// </summary>
		public string FileExtractFail = "Package extraction failed: ";
		public string CouldNotBeExtracted = "The package could not be extracted: ";
		public string FileExtractedAndInstalled = "The package was extracted and installed.";
		public string FeedInstalled = "Package installed.";
		public string Files = "Files:";
	}
}
