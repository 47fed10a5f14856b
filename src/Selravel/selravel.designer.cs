namespace Selravel
{
    using System.Configuration;
    using System.Data.Common;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 站点的 LINQ to SQL 数据上下文, 连接串取自配置 selravelConnectionString,
    /// 连接由其 providerName 创建 (System.Data.SqlClient 或 Mono.Data.Sqlite)
    /// </summary>
    public partial class selravelDataContext : System.Data.Linq.DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public selravelDataContext() :
                base(CreateConnection(ConfigurationManager.ConnectionStrings["selravelConnectionString"]), mappingSource)
        {
        }

        private static DbConnection CreateConnection(ConnectionStringSettings setting)
        {
            DbConnection connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            return connection;
        }

        public Table<Categore> Categores
        {
            get
            {
                return this.GetTable<Categore>();
            }
        }
    }

    [Table(Name = "Categores")]
    public partial class Categore
    {
        [Column(DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int CategoryId { get; set; }

        [Column(DbType = "NVarChar(50)")]
        public string Name { get; set; }

        /// <summary>
        /// 层级 1为顶级
        /// </summary>
        [Column(DbType = "Int NOT NULL")]
        public int Depart { get; set; }

        [Column(DbType = "Int NOT NULL")]
        public int Sort { get; set; }
    }
}
