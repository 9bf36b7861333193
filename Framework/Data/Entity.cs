using System;

namespace Brarovo.Data
{
    /// <summary>
    /// An object of the back-office server's data: its id and its deleted flag.
    /// </summary>
    public abstract class Entity
    {
        public Guid Id { get; set; }

        public bool Deleted { get; set; }

        /// <summary>
        /// A copy of this entity that carries the given id; the entities it refers to are shared.
        /// </summary>
        public Entity DeepClone(Guid id)
        {
            var copy = (Entity)MemberwiseClone();
            copy.Id = id;
            return copy;
        }
    }
}
