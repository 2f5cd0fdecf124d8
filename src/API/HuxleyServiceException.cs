namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// A failure raised by the service layer, such as a service type that no factory builds.
    /// </summary>
    public class HuxleyServiceException : HuxleyApplicationException
    {
        public HuxleyServiceException(ExceptionCodes code, string message)
            : base(code, message)
        {
        }
    }
}
