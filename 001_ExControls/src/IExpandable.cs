/*
 * Marks values that carry a settable string Id; grid cells show an expand icon for them.
 */
namespace ExControls
{
public interface IExpandable
{
    string Id { get; set; }
}
}
