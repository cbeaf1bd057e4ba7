/*
 * Base class whose string form is its Id. Equality and hash codes go through that string, so any
 * object with the same ToString output compares equal.
 */
namespace ExControls
{
    public abstract class Expandable : IExpandable
    {
        public abstract string Id { get; set; }

        public override int GetHashCode()
        {
            return this.ToString()?.GetHashCode() ?? 0;
        }

        public override bool Equals(object o)
        {
            return o?.ToString() == this.ToString();
        }

        public override string ToString()
        {
            return Id;
        }
    }
}
