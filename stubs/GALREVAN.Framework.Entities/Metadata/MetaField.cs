// Stand-in for the GALREVAN framework's entity types, which are not available; holds only what the entities use.
namespace GALREVAN.Framework.Entities.Metadata;

/// <summary>
/// One field of a farm's metadata: a name with its value.
/// </summary>
public class MetaField
{
    public string? Key { get; set; }
    public string? Value { get; set; }
}
