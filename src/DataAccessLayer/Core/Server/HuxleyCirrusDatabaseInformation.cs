namespace VALNEVIK.Huxley.DataAccessLayer.Core.Server
{
    using VALNEVIK.Huxley.API.Core.Server;

    /// <summary>
    /// Connection information for a company file held online (a CLOUD: name).
    /// </summary>
    public class HuxleyCirrusDatabaseInformation : IHuxleyConnectionInformation
    {
        public HuxleyCirrusDatabaseInformation(string companyFileName)
        {
            CompanyFileName = companyFileName;
        }

        public string CompanyFileName { get; private set; }
    }
}
