// Stand-in for the GALREVAN framework's entity types, which are not available; holds only what the entities use.
namespace GALREVAN.Framework.Entities;

/// <summary>
/// Base of every entity; each entity keeps its own creation date.
/// </summary>
public abstract class BaseEntity
{
    public abstract DateTime? CreatedOnDate { get; set; }
}
