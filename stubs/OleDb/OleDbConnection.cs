// Stand-in for the Jet database engine behind System.Data.OleDb, which Mono lacks: it lets
// CAddUpImage open its queue store, and holds no data. Like Jet, it opens only a database file
// that exists: a folder, or a missing file, is refused.
namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string dataSource;

        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                if (part.StartsWith("Data Source="))
                {
                    dataSource = part.Substring("Data Source=".Length);
                }
            }
        }

        public void Open()
        {
            if (!System.IO.File.Exists(dataSource))
            {
                throw new InvalidOperationException("Could not find file '" + dataSource + "'.");
            }
        }

        public void Close()
        {
        }
    }
}
