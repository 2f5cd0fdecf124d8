/*
 * Marks the type used for a user; it declares no members.
 */
namespace VALNEVIK.Huxley.API.Entities
{
    public interface IUser
    {
    }
}
