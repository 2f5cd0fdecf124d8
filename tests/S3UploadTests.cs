/*
 * Writes random files to temp, uploads each through S3FileUploader and reads the object back with
 * a plain AmazonS3Client to compare every byte; two sizes are tried.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Amazon;
using Amazon.S3;
using VALNEVIK.Huxley.Core.Utilities;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    // Runs against the local S3 stand-in that test.sh starts (stubs/s3); AWS_ENDPOINT_URL_S3 points
    // the SDK at it.
    public class S3UploadTests {
        const string Bucket = "huxley-uploads";

        /// <summary>
        /// Seeding Random with the size gives the same content on every run; the object key is the
        /// token's Path, a slash, then the local file name. The temp file is deleted only after the
        /// comparison passes.
        /// </summary>
        static async Task UploadAndReadBack(int size) {
            var bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".myox");
            File.WriteAllBytes(path, bytes);
            var token = new UploadCredentials { AccessKeyId = "S3RVER", SecretAccessKey = "S3RVER", SessionToken = "session", Region = "ap-southeast-2", Bucket = Bucket, Path = "files/" + size };

            await new S3FileUploader().UploadFile(token, path);

            using var client = new AmazonS3Client("S3RVER", "S3RVER", RegionEndpoint.APSoutheast2);
            using var response = await client.GetObjectAsync(Bucket, "files/" + size + "/" + Path.GetFileName(path));
            var read = new MemoryStream();
            await response.ResponseStream.CopyToAsync(read);
            Assert.Equal(bytes, read.ToArray());
            File.Delete(path);
        }

        [Fact]
        public Task ASmallFileArrivesByteForByte() {
            return UploadAndReadBack(1000);
        }

        [Fact]
        public Task AFileOverSixteenMegabytesArrivesInParts() {
            // The extra 123 bytes mean the size is not a whole number of mebibytes.
            return UploadAndReadBack(20 * 1024 * 1024 + 123);
        }
    }
}
