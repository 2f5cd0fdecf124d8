/*
 * Checks how ServiceFactoryManager builds a service through a factory registered under a key. For
 * a company file the region's constructor map is tried before the Unknown map. Company-file and
 * application types live in separate maps, and a type missing from the map that applies fails with
 * ServiceTypeNotFound.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Core.Factories;
using VALNEVIK.Huxley.Utilities.ServiceContext;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    public class ServiceFactoryTests {
        interface IReportService : IService { }

        class ReportService : IReportService {
            public string Kind;
        }

        class AppService : IServiceBase {
        }

        /// <summary>
        /// Registers IReportService in the AU and Unknown company-file maps, and AppService only in
        /// the Unknown application map.
        /// </summary>
        class Factory : ServiceFactoryBase {
            public Factory() {
                CompanyFileTypeConstructorMapAU[typeof(IReportService)] = file => new ReportService { Kind = "AU" };
                CompanyFileTypeConstructorMapUnknown[typeof(IReportService)] = file => new ReportService { Kind = "Unknown" };
                ApplicationTypeConstructorMapUnknown[typeof(AppService)] = (app, context) => new AppService();
            }
        }

        class Manager : ServiceFactoryManager {
            public Manager() {
                ServiceFactoryMap["reports"] = new Factory();
            }
        }

        static CompanyFile File(ComplianceRegion region) {
            return new CompanyFile { ProductProfile = new ProductProfile(region, ProductCode.Suite, false) };
        }

        [Fact]
        public void RegionMapComesBeforeTheUnknownMap() {
            var manager = new Manager();

            Assert.Equal("AU", ((ReportService)manager.CreateService(typeof(IReportService), File(ComplianceRegion.AU))).Kind);
            // NZ has no entry of its own, so the lookup falls back to the Unknown map.
            Assert.Equal("Unknown", ((ReportService)manager.CreateService(typeof(IReportService), File(ComplianceRegion.NZ))).Kind);
            // The application path accepts a null service context here.
            Assert.IsType<AppService>(manager.CreateService(typeof(AppService), new Application(), (IServiceContext)null));
        }

        [Fact]
        public void NothingFoundRaisesServiceTypeNotFound() {
            var manager = new Manager();

            // Each type is registered on only one path, so asking for it through the other one
            // fails with ServiceTypeNotFound.
            var companyFileError = Assert.Throws<HuxleyServiceException>(() => manager.CreateService(typeof(AppService), File(ComplianceRegion.AU)));
            var applicationError = Assert.Throws<HuxleyServiceException>(() => manager.CreateService(typeof(IReportService), new Application(), null));
            Assert.Equal(ExceptionCodes.ServiceTypeNotFound, companyFileError.Code);
            Assert.Equal(ExceptionCodes.ServiceTypeNotFound, applicationError.Code);
        }
    }
}
