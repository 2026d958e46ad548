// Stand-in for the GALREVAN framework's entity types, which are not available; holds only what the entities use.
namespace GALREVAN.Framework.Entities.Interfaces;

public interface IIdEntity
{
    Guid Id { get; set; }
}

public interface IOrderEntity
{
    int? Order { get; set; }
}

public interface INameEntity
{
    string? Name { get; set; }
}

public interface ICodeEntity
{
    string? Code { get; set; }
}

public interface IDescriptionEntity
{
    string? Description { get; set; }
}

public interface IIsActiveEntity
{
    bool IsActive { get; set; }
}
