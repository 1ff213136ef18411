/*
 * Exposes one compile-time constant string through a static read-only property.
 */
namespace HL
{
    public class VendorCode
    {
        private const string vendorCodeString = "<HASP_VENDOR_CODE>";

        /// <summary>
        /// Every read returns the same constant, and callers cannot change it.
        /// </summary>
        public static string Code
        {
            get
            {
                return vendorCodeString;
            }
        }
    }
}
