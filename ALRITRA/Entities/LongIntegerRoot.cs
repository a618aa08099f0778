/*
 * Entity with a long primary key and no members of its own.
 */
namespace ALRITRA.Entities
{
    public class LongIntegerRoot : Entity<long>
    {

    }
}
