/*
 * Declares an empty public model class with no fields, properties or methods.
 */
namespace SysaVex.Models
{
    public class AOb
    {
    }
}
