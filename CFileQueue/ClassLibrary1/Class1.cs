/*
 * Holds one public class that has no members.
 */
namespace ClassLibrary1
{
    public class Class1
    {
    }
}
