namespace VALNEVIK.Huxley.API.Services.Core
{
    using System;

    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Utilities.ServiceContext;

    /// <summary>
    /// Builds services by type; null means the factory does not handle the type.
    /// </summary>
    public interface IServiceFactory
    {
        IService CreateService(Type serviceType, ICompanyFile companyFile);

        IServiceBase CreateService(Type serviceType, IApplication app, IServiceContext serviceContext);
    }
}
