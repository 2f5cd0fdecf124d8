/*
 * Declares how the online file links stored under a given file are loaded, added, updated and
 * removed.
 */
using VALNEVIK.Huxley.Core.Core;

namespace VALNEVIK.Huxley.Core.API
{
    public interface IOnlineFileLinkRepository
    {
        OnlineFileLinks Load(string file);
        void Add(string file, OnlineFileLink link);
        void Update(string file, OnlineFileLink link);
        void Remove(string file, OnlineFileLink link);
    }
}
