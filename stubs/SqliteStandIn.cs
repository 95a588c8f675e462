// Stand-in for SQL Server: Entity Framework's SQL Server provider writes the SQL, run on SQLite.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

public class SqliteStandInConfiguration : DbConfiguration
{
    public SqliteStandInConfiguration()
    {
        SetProviderServices("Mono.Data.Sqlite", new SqliteStandInServices());
    }
}

public class SqliteStandInServices : DbProviderServices
{
    protected override string GetDbProviderManifestToken(DbConnection connection)
    {
        // This returns a fixed manifest token of 2008, whereas Entity Framework's SQL Server
        // provider works out the token from the version of the server it connects to.
        return "2008";
    }

    protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
    {
        return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
    }

    protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
    {
        var sql = SqlProviderServices.Instance.CreateCommandDefinition(manifest, tree).CreateCommand();
        var text = Regex.Replace(sql.CommandText, @"SELECT TOP \((\d+)\)([\s\S]*)", "SELECT$2 LIMIT $1")
            .Replace("[dbo].", "").Replace("INSERT [", "INSERT INTO [").Replace("DELETE [", "DELETE FROM [")
            .Replace("\nSELECT", ";\nSELECT").Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
        var command = new SqliteCommand(text);
        foreach (DbParameter p in sql.Parameters)
            command.Parameters.Add(new SqliteParameter(p.ParameterName, p.DbType) { Value = p.Value });
        return CreateCommandDefinition(command);
    }
}
