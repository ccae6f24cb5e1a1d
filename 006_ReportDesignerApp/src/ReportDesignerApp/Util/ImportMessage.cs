namespace ReportDesignerApp.Util
{
	/// <summary>
	/// One message raised while importing a report.
	/// </summary>
	class ImportMessage
	{
		public ImportMessage(ImportMessageType type, string text)
		{
			Type = type;
			Text = text;
		}

		public ImportMessageType Type { get; }

		public string Text { get; }
	}
}
