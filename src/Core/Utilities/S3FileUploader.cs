/*
 * Uploads a local file to Amazon S3 with temporary credentials: the key joins the credential's
 * path with the file's name, a new client is built from the credential's keys, session token and
 * region, and TransferUtility sends the file in parts with AES256 server-side encryption.
 */
using System.IO;
using System.Threading.Tasks;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using VALNEVIK.Huxley.API.ApplicationServices.Notification;

namespace VALNEVIK.Huxley.Core.Utilities
{
    /// <summary>
    /// Implementation of IS3FileUploader for uploading to Amazon S3
    /// </summary>
    public class S3FileUploader : IS3FileUploader
    {
        /// <summary>
        /// Multipart part size in bytes: 6 × 1024 × 1024, or 6 MiB.
        /// </summary>
        private const int ChunkSize = 6291456;

        public static string GetKeyName(string tokenPath, string filePath)
        {
            // Directories are dropped, so path "uploads/x" and file "/tmp/a.csv" give key
            // "uploads/x/a.csv".
            return tokenPath + "/" + Path.GetFileName(filePath);
        }

        private AmazonS3Client CreateNewClient(IFileUploadCredentialResult token)
        {
            var regionEndpoint = RegionEndpoint.GetBySystemName(token.Region);
            return new AmazonS3Client(token.AccessKeyId, token.SecretAccessKey, token.SessionToken, regionEndpoint);
        }

        public Task UploadFile(IFileUploadCredentialResult token, string filePath)
        {
            var keyName = GetKeyName(token.Path, filePath);

            var utility = new TransferUtility(CreateNewClient(token));

            var request = new TransferUtilityUploadRequest
            {
                BucketName = token.Bucket,
                FilePath = filePath,
                Key = keyName,
                PartSize = ChunkSize,
                ServerSideEncryptionMethod = ServerSideEncryptionMethod.AES256
            };

            // Callers must await this task to see when the upload finishes or fails.
            return utility.UploadAsync(request);
        }
    }
}
