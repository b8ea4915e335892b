/*
 * Holds only an empty public class.
 */
namespace LicenseDLL
{
    public class Class1
    {
    }
}
