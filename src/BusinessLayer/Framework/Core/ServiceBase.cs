/*
 * Base class for business-layer services. It keeps the application instance given at construction
 * for derived services to use.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core {
    /// <summary>
    /// Service base for Bizlayer.
    /// </summary>
    public abstract class ServiceBase : IServiceBase {
        protected ServiceBase(IApplication application) {
            Application = application;
        }

        public IApplication Application {
            get; private set;
        }
    }
}
