/*
 * A department entity that turns into its name when shown as text.
 */
namespace Brarovo.Data
{
    public class Department : Entity
    {
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
