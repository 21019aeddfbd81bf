using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace BookStore_DataAccess.context
{
    /// <summary>
    /// EF6 picks this class up from the context's assembly. On .NET the ADO.NET provider named in
    /// the connection string cannot be registered from the configuration file, so it is
    /// registered here.
    /// </summary>
    public class BookStoreDbConfiguration : DbConfiguration
    {
        public BookStoreDbConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite",
                (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }
}
