using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.Mussurana.Entities;

/// <summary>
/// Sự kiện (Event). Gắn với Device để xác định thuộc Organization/Site nào.
/// </summary>
public class Event : BaseEntity, INameEntity, ICodeEntity, IIdEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public virtual Guid Id { get; set; }

    [StringLength(32)]
    public string? Code { get; set; }

    [StringLength(256)]
    public string? Name { get; set; }

    // ========================================
    // FK Objects
    // ========================================

    // Site chứa Device gây ra sự kiện
    public Guid? SiteId { get; set; }

    [StringLength(256)]
    public string? SiteName { get; set; }

    // Device gây ra sự kiện
    public Guid? DeviceId { get; set; }

    [StringLength(256)]
    public string? DeviceName { get; set; }

    // Ngưỡng sự kiện tham chiếu
    public string? ThresholdEvent { get; set; }

    /// <summary>
    /// Non-nullable, so an event always stores a value, 0 when none is assigned. Unit below is free
    /// text with no length limit.
    /// </summary>
    public decimal MeasurementValue { get; set; }

    public string? Unit { get; set; }

    public override DateTime? CreatedOnDate { get; set; }
}

/// <summary>
/// Cấu hình ngưỡng cho Parameter trong Device (JSON nested)
/// </summary>
public class ThresholdConfig
{
    public Guid ParameterId { get; set; }

    /// <summary>
    /// This type is stored inside a JSON string column, so these StringLength attributes size no
    /// database column.
    /// </summary>
    [StringLength(256)]
    public string? ParameterName { get; set; }

    [StringLength(128)]
    public string? ParameterSymbol { get; set; }

    [StringLength(64)]
    public string? ParameterUnit { get; set; }

    public decimal MeasurementFrequency { get; set; }

    public decimal DefaultValue { get; set; }

    /// <summary>
    /// Min and Max are optional, while ThresholdMin and ThresholdMax always hold a value. No
    /// ordering between them is checked here.
    /// </summary>
    public decimal? Min { get; set; }

    public decimal? Max { get; set; }

    public decimal ThresholdMin { get; set; }

    public decimal ThresholdMax { get; set; }
}
