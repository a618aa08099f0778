/*
 * Entity with an int primary key and no members of its own.
 */
namespace ALRITRA.Entities
{
    public class IntegerRoot : Entity<int>
    {

    }
}
