	/// <summary>
	/// the print parameters
	/// </summary>
	public class PrintParameters
	{
		/// <summary>
		/// the template type
		/// </summary>
		public string TemplateType;
		/// <summary>
		/// the template path
		/// </summary>
		public string TemplatePath;

		/// <summary>
		/// Both fields start null until callers assign them after construction.
		/// </summary>
		public PrintParameters()
		{
		}
	}
