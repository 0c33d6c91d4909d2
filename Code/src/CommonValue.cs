namespace Code
{
    /// <summary>
    /// Description of CommonValue.
    /// </summary>
    public class CommonValue
    {
		/// <summary>
		///wenjianjia  1.0.2
		/// </summary>
		public const string _RootName = "root";
		/// <summary>
		///Tempfile  1.0.2
		/// </summary>
		public const string _TmepFile = "Tempfile";
		/// <summary>
		///database wenjianj  1.0.2
		/// </summary>
		public const string _DataBase = "database";
		/// <summary>
		///templates   1.0.2	
		/// </summary>
		public const string _TemplateFile = "templates";
    }
}
