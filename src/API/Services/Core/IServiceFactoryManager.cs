/*
 * Mirrors IServiceFactory's two CreateService forms: one builds company-file services, the other
 * application services within a service context.
 */
namespace VALNEVIK.Huxley.API.Services.Core
{
    using System;

    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Utilities.ServiceContext;

    public interface IServiceFactoryManager
    {
        IService CreateService(Type serviceType, ICompanyFile companyFile);

        IServiceBase CreateService(Type serviceType, IApplication app, IServiceContext serviceContext);
    }
}
