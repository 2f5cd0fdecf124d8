/*
 * Carries a code beside the message so that callers branch on Code rather than on message text.
 */
namespace VALNEVIK.Huxley.API
{
    using System;

    /// <summary>
    /// An application failure that carries its ExceptionCodes value.
    /// </summary>
    public class HuxleyApplicationException : Exception
    {
        /// <summary>
        /// The enum name becomes the message, so ArgumentNull yields the message "ArgumentNull".
        /// </summary>
        public HuxleyApplicationException(ExceptionCodes code)
            : this(code, code.ToString())
        {
        }

        public HuxleyApplicationException(ExceptionCodes code, string message)
            : base(message)
        {
            Code = code;
        }

        public ExceptionCodes Code
        {
            get; private set;
        }
    }
}
