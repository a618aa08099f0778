/*
 * Empty abstract base inherited by Entity<TKey>, adding no members yet.
 */
namespace ALRITRA.Entities
{
    public abstract class EntityDateUpdateField
    {
    }
}
