/*
 * Defines operations to fetch all online file links and to save or remove one.
 */
namespace VALNEVIK.Huxley.Core.API
{
    public interface IOnlineFileLinkManager
    {
        Core.OnlineFileLinks GetOnlineFileLinks();
        void SaveOnlineFileLink(Core.OnlineFileLink onlineFileLink);
        void RemoveOnlineFileLink(Core.OnlineFileLink onlineFileLink);
    }
}
