namespace VALNEVIK.Huxley.API.ApplicationServices.Notification
{
    /// <summary>
    /// Short-lived upload credentials issued by the notification service, with the bucket and path
    /// that they allow.
    /// </summary>
    public interface IFileUploadCredentialResult
    {
        string AccessKeyId { get; }

        string SecretAccessKey { get; }

        string SessionToken { get; }

        string Region { get; }

        string Bucket { get; }

        string Path { get; }
    }
}
