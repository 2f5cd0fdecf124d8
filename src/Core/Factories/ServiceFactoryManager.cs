/*
 * Dispatches service creation across the factories in ServiceFactoryMap and returns the first
 * non-null service. When no factory can build the type, it throws a ServiceTypeNotFound service
 * exception. Both CreateService overloads follow the same scan; the map starts empty and is filled
 * through its public property.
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

    public abstract class ServiceFactoryManager :  IServiceFactoryManager
    {
        #region Constructor

        protected ServiceFactoryManager()
        {
            ServiceFactoryMap = new ConcurrentDictionary<string, IServiceFactory>();
        }

        #endregion

        #region Properties

        public IDictionary<string, IServiceFactory> ServiceFactoryMap { get; private set; }

        #endregion

        #region Interface Implementation

        public IService CreateService(Type serviceType, ICompanyFile companyFile)
        {
            // ConcurrentDictionary gives no defined key order, so when two factories can build the
            // same type, which one wins is unspecified.
            foreach (string id in ServiceFactoryMap.Keys)
            {
                IService service = ServiceFactoryMap[id].CreateService(serviceType, companyFile);

                if (service != null)
                {
                    return service;
                }
            }

            // This is also reached when the map is empty; the message carries the requested type
            // to show which registration is absent.
            throw new HuxleyServiceException(
                ExceptionCodes.ServiceTypeNotFound,
                string.Format(
                    "Unable to locate Service type with CompanyFile ctor '{0}' in service factory manager.",
                    serviceType));
        }

        /// <summary>
        /// Same first-match scan as the company-file overload, passing the application and context
        /// through to each factory.
        /// </summary>
        public IServiceBase CreateService(Type serviceType, IApplication app, IServiceContext serviceContext)
        {
            foreach (string id in ServiceFactoryMap.Keys)
            {
                IServiceBase service = ServiceFactoryMap[id].CreateService(serviceType, app, serviceContext);

                if (service != null)
                {
                    return service;
                }
            }

            throw new HuxleyServiceException(
                ExceptionCodes.ServiceTypeNotFound,
                string.Format(
                    "Unable to locate Service type with Application/Context ctor '{0}' in service factory manager.",
                    serviceType));
        }
        #endregion
    }
}
