/*
 * Gives implementers one property through which they hand out a CultureInfo.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    using System.Globalization;

    public interface ICulture
    {
        CultureInfo CultureInfo { get; }
    }
}
