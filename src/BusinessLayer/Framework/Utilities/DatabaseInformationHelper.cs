/*
 * Chooses a connection-information type from the format of a company file name.
 */
using System;
using VALNEVIK.Huxley.API.Core.Server;
using VALNEVIK.Huxley.DataAccessLayer.Core.Server;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Utilities {
    public class DatabaseInformationHelper {
        public static IHuxleyConnectionInformation GetDatabaseInformation(string companyFileName, bool sqlExpressAllowed) {
            // The order of these checks matters. A CLOUD: name also contains a colon, so it is
            // tested first, and a name with an asterisk counts as network mode even if it has a
            // colon. For example, C:\Files\a.mdf gives the LocalDB type only when
            // sqlExpressAllowed is true, and the CE type otherwise.
            if (companyFileName.StartsWith("CLOUD:")) {
                return new HuxleyCirrusDatabaseInformation(companyFileName);
            }

            if (companyFileName.Contains("*")) {
                return new NetworkModeDatabaseInformation(companyFileName, sqlExpressAllowed);
            }

            if (companyFileName.Contains(":")) {
                if (sqlExpressAllowed && companyFileName.Contains(".mdf")) {
                    return new HuxleyLocalDBDatabaseInformation(companyFileName);
                }

                return new HuxleyCEDatabaseInformation(companyFileName);
            }

            throw new NotImplementedException("Company file name format is unexpected: " + companyFileName);
        }
    }
}
