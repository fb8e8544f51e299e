/*
 * Declares an empty public class with no members.
 */
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class TempClass
    {
    }
}
