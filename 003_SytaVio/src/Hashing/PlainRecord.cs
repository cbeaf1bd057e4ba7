/*
 * Derives from ObjectRecord without adding any fields or members.
 */
namespace Hashing
{
    internal class PlainRecord : ObjectRecord
    {
        
    }
}
