/*
 * Exposes one fixed string constant through a read-only static property.
 */
namespace DalbeLix
{
    public class VC
    {
        private const string vCS = "<HASP_VENDOR_CODE>";
        public static string Code { get { return vCS; } }
    }
}
