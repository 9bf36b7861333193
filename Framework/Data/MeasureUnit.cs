/*
 * A unit of measure entity that turns into its name when shown as text.
 */
namespace Brarovo.Data
{
    public class MeasureUnit : Entity
    {
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
