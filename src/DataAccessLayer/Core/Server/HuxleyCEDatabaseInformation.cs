namespace VALNEVIK.Huxley.DataAccessLayer.Core.Server
{
    using VALNEVIK.Huxley.API.Core.Server;

    /// <summary>
    /// Connection information for a local CE company file.
    /// </summary>
    public class HuxleyCEDatabaseInformation : IHuxleyConnectionInformation
    {
        public HuxleyCEDatabaseInformation(string companyFileName)
        {
            CompanyFileName = companyFileName;
        }

        public string CompanyFileName { get; private set; }
    }
}
