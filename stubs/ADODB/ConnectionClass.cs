// Stand-in for ADO's Connection COM server: there is no Access engine here. It only checks that
// the connection string's Data Source exists and tracks the open/closed state; it reads no
// database and checks no password.
using System.Data.Common;
using System.IO;
using System.Runtime.InteropServices;

namespace ADODB;

public class ConnectionClass : Connection
{
	public string ConnectionString { get; set; }

	public int State { get; private set; }

	public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1)
	{
		var builder = new DbConnectionStringBuilder { ConnectionString = string.IsNullOrEmpty(ConnectionString) ? this.ConnectionString : ConnectionString };
		string file = builder.TryGetValue("Data Source", out object source) ? source.ToString().Trim() : "";
		if (!File.Exists(file))
		{
			throw new COMException("Could not find file '" + file + "'.");
		}
		State = (int)ObjectStateEnum.adStateOpen;
	}

	public void Close()
	{
		State = (int)ObjectStateEnum.adStateClosed;
	}
}
