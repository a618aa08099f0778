/*
 * Gives aggregate entities a Guid primary key through the generic Entity base.
 */
using System;

namespace ALRITRA.Entities
{
    public class AggregateRoot : Entity<Guid>
    {
    }
}
