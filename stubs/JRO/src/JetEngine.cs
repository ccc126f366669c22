// Stand-in for the JRO COM library (Microsoft Jet and Replication Objects 2.6, Interop.JRO):
// only JetEngine.CompactDatabase, which the Access maintenance class calls. There is no Jet
// engine here, so "compacting" writes the source database file unchanged to the destination.
using System;
using System.Data.Common;
using System.IO;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string dest = DataSource(Destconnection);
            if (File.Exists(dest)) throw new IOException("Database already exists: " + dest);
            File.Copy(DataSource(SourceConnection), dest);
        }

        private static string DataSource(string connection)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connection;
            return (string)builder["Data Source"];
        }
    }
}
