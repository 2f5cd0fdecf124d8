namespace VALNEVIK.Huxley.DataAccessLayer.Core.Server
{
    using VALNEVIK.Huxley.API.Core.Server;

    /// <summary>
    /// Connection information for a company file shared on the network (a name holding "*").
    /// </summary>
    public class NetworkModeDatabaseInformation : IHuxleyConnectionInformation
    {
        public NetworkModeDatabaseInformation(string companyFileName, bool sqlExpressAllowed)
        {
            CompanyFileName = companyFileName;
            SqlExpressAllowed = sqlExpressAllowed;
        }

        public string CompanyFileName { get; private set; }

        public bool SqlExpressAllowed { get; private set; }
    }
}
