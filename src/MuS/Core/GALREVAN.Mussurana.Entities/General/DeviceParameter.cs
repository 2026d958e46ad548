/*
 * Describes a measured parameter as a database row. It has a database-generated Guid key, a code
 * and a name, and a required UnitId Guid stored beside a free-text Unit label. It also holds a
 * symbol, an icon source, a description and a sort order. New instances start active.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.Mussurana.Entities;

/// <summary>
/// Parameter của Device (ví dụ: MPK200, CO, CO2CB).
/// </summary>
public class DeviceParameter : BaseEntity, IOrderEntity, INameEntity, ICodeEntity, IDescriptionEntity, IIsActiveEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Guid Id { get; set; }

    [StringLength(32)]
    public string? Code { get; set; }

    [StringLength(256)]
    public string? Name { get; set; }

    public Guid UnitId { get; set; }

    [StringLength(64)]
    public string? Unit { get; set; }

    [StringLength(128)]
    public string? Symbol { get; set; }

    public string? IconSrc { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    public int? Order { get; set; }

    public override DateTime? CreatedOnDate { get; set; }
    public bool IsActive { get; set; } = true;
}
