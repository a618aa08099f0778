/*
 * Generic entity base: GetPrimaryKey returns the settable Id of type TKey.
 */
namespace ALRITRA.Entities
{
    public abstract class Entity<TKey> : EntityDateUpdateField, IEntity
    {
        public TKey Id { get; set; }

        public TKey GetPrimaryKey()
        {
            return Id;
        }
    }
}
