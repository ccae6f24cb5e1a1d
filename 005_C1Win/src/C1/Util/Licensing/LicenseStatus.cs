/*
 * Lists license states as fixed integers; zero, the enum's default value, means Valid.
 */
namespace C1.Util.Licensing
{
    internal enum LicenseStatus
    {
        Valid = 0,
        Expired = 1,
        Unlicensed = 2,
    }
}
