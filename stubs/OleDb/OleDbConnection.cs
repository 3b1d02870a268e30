// Stand-in for the Jet database engine behind System.Data.OleDb, which Mono lacks: it lets
// CAddUpImage open its queue store, and holds no data.
namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
        }

        public void Open()
        {
        }
    }
}
