/*
 * Base for factories that create services from constructor delegates keyed by service type.
 * Company-file services are looked up first in the map for the file's compliance region (AU or
 * NZ), then in the region-neutral map. Application/context services use a single map. A miss
 * returns null rather than throwing, which lets ServiceFactoryManager move on to the next factory.
 */
namespace VALNEVIK.Huxley.Core.Factories
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Configuration;

    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.API.Services.Core;

    using VALNEVIK.Huxley.Utilities.ServiceContext;

    public abstract class ServiceFactoryBase : IServiceFactory
    {
        #region Protected Fields

        /// <summary>
        /// Nothing in this class adds entries, so these maps hold only what derived classes
        /// register. ConcurrentDictionary allows registration and lookup from several threads.
        /// </summary>
        protected readonly IDictionary<Type, Func<ICompanyFile, IService>> CompanyFileTypeConstructorMapUnknown
            = new ConcurrentDictionary<Type, Func<ICompanyFile, IService>>();

        protected readonly IDictionary<Type, Func<ICompanyFile, IService>> CompanyFileTypeConstructorMapAU
            = new ConcurrentDictionary<Type, Func<ICompanyFile, IService>>();

        protected readonly IDictionary<Type, Func<ICompanyFile, IService>> CompanyFileTypeConstructorMapNZ
            = new ConcurrentDictionary<Type, Func<ICompanyFile, IService>>();

        protected readonly IDictionary<Type, Func<IApplication, IServiceContext, IServiceBase>>
            ApplicationTypeConstructorMapUnknown
                = new ConcurrentDictionary<Type, Func<IApplication, IServiceContext, IServiceBase>>();

        #endregion Protected Fields

        #region Public Methods

        public IService CreateService(Type serviceType, ICompanyFile companyFile)
        {
            Func<ICompanyFile, IService> ctor;

            // Regions other than AU and NZ fall straight through the switch. A region-specific hit
            // wins over the neutral map, so an AU file gets its AU constructor even when the
            // neutral map also has one for that type.
            switch (companyFile.ProductProfile.ComplianceRegion)
            {
                case ComplianceRegion.AU:
                    {
                        if (
                            CompanyFileTypeConstructorMapAU.TryGetValue(
                                serviceType, out ctor))
                        {
                            return ctor(companyFile);
                        }
                        break;
                    }

                case ComplianceRegion.NZ:
                    {
                        if (
                            CompanyFileTypeConstructorMapNZ.TryGetValue(
                                serviceType, out ctor))
                        {
                            return ctor(companyFile);
                        }
                        break;
                    }
            }

            if (CompanyFileTypeConstructorMapUnknown.TryGetValue(
                serviceType, out ctor))
            {
                return ctor(companyFile);
            }

            return null;
        }

        /// <summary>
        /// There is no region split here: only the neutral map is consulted, and null means the
        /// type is not registered.
        /// </summary>
        public IServiceBase CreateService(Type serviceType, IApplication app, IServiceContext serviceContext)
        {
            Func<IApplication, IServiceContext, IServiceBase> ctor;

            if (ApplicationTypeConstructorMapUnknown.TryGetValue(
                    serviceType, out ctor))
            {
                return ctor(app, serviceContext);
            }

            return null;
        }
        #endregion
    }
}
