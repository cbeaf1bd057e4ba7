namespace MigracjaDanych
{
	/// <summary>
	/// Object that holds default connection parameters
	/// </summary>
	public class ConnectionParams
	{
		/// <summary>
		/// Stores data source
		/// </summary>
		private string dataSource = "localhost/xe";
		/// <summary>
		/// Stores a server
		/// </summary>
		private string server = "localhost";
		/// <summary>
		/// Stores user id
		/// </summary>
		private string userId = "gml";
		/// <summary>
		///  Stores password
		/// </summary>
		private string password = "gml";
		/// <summary>
		/// Stores database
		/// </summary>
		private string database = "gml";
		/// <summary>
		/// Stores schema
		/// </summary>
		private string schema =  "gml";
		/// <summary>
		/// Gets or sets data source
		/// </summary>
		public string DataSource { get => dataSource; set => dataSource = value; }
		/// <summary>
		/// Gets or sets server
		/// </summary>
		public string Server { get => server; set => server = value; }
		/// <summary>
		/// Gets or sets userId
		/// </summary>
		public string UserId { get => userId; set => userId = value; }
		/// <summary>
		/// Gets or sets password
		/// </summary>
		public string Password { get => password; set => password = value; }
		/// <summary>
		/// Gets or sets database
		/// </summary>
		public string Database { get => database; set => database = value; }
		/// <summary>
		/// Gets or sets schema
		/// </summary>
		public string Schema { get => schema; set => schema = value; }

		/// <summary>
		/// Initializes new instance of <see cref="ConnectionParams"/>
		/// </summary>
		public ConnectionParams()
		{
		}

		/// <summary>
		/// Initializes new instance of <see cref="ConnectionParams"/>
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="server"></param>
		/// <param name="userId"></param>
		/// <param name="password"></param>
		/// <param name="database"></param>
		/// <param name="schema"></param>
		public ConnectionParams(
			string dataSource = null,
			string server = null,
			string userId = null,
			string password = null,
			string database = null,
			string schema = null
			) : this()
		{
			// Null or empty arguments keep the field defaults, so callers can override only the
			// settings they need and leave the rest unchanged.
			if (!string.IsNullOrEmpty(dataSource))
			{
				// Each parameter is checked on its own; passing an empty string cannot clear a
				// setting back to empty, it only leaves the default in place.
				this.dataSource = dataSource;
			}
			if (!string.IsNullOrEmpty(server))
			{
				this.server = server;
			}
			if (!string.IsNullOrEmpty(userId))
			{
				this.userId = userId;
			}
			// An empty password is treated the same as an omitted one, so it falls back to the
			// default rather than connecting with no password.
			if (!string.IsNullOrEmpty(password))
			{
				this.password = password;
			}
			if (!string.IsNullOrEmpty(database))
			{
				this.database = database;
			}
			if (!string.IsNullOrEmpty(schema))
			{
				this.schema = schema;
			}
		}
	}

}
