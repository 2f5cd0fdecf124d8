namespace VALNEVIK.Huxley.DataAccessLayer.Core.Server
{
    using VALNEVIK.Huxley.API.Core.Server;

    /// <summary>
    /// Connection information for a company file opened through SQL Server LocalDB (an .mdf file).
    /// </summary>
    public class HuxleyLocalDBDatabaseInformation : IHuxleyConnectionInformation
    {
        public HuxleyLocalDBDatabaseInformation(string companyFileName)
        {
            CompanyFileName = companyFileName;
        }

        public string CompanyFileName { get; private set; }
    }
}
