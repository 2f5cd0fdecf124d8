/*
 * Exception for an online file link whose path clashes with a link already in the collection; it
 * keeps the rejected link for the caller.
 */
using System;
using System.Runtime.Serialization;

namespace VALNEVIK.Huxley.Core.Core
{
    public class DuplicateOnlineFileLinkException : Exception
    {
        public OnlineFileLink OnlineFileLink { get; private set; }

        /// <summary>
        /// The serialization constructor.
        /// </summary>
        public DuplicateOnlineFileLinkException(SerializationInfo info,
                StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// This constructor rejects null, so OnlineFileLink is set here; the serialization
        /// constructor leaves it unset.
        /// </summary>
        public DuplicateOnlineFileLinkException(OnlineFileLink onlineFileLink)
        {
            if (onlineFileLink == null)
            {
                throw new ArgumentNullException("onlineFileLink");
            }

            OnlineFileLink = onlineFileLink;
        }
    }
}
