/*
 * Declares an asynchronous upload of a local file using the supplied upload credential result.
 */
using System.Threading.Tasks;

namespace VALNEVIK.Huxley.Core.Utilities
{
    public interface IS3FileUploader
    {
        Task UploadFile(VALNEVIK.Huxley.API.ApplicationServices.Notification.IFileUploadCredentialResult token, string filePath);
    }
}
