using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.Mussurana.Entities;

/// <summary>
/// Template thiết bị với thông tin kỹ thuật.
/// </summary>
public class DeviceTemplate : BaseEntity, IOrderEntity, INameEntity, ICodeEntity, IDescriptionEntity, IIsActiveEntity, IIdEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Guid Id { get; set; }

    [StringLength(32)]
    public string? Code { get; set; }

    [StringLength(256)]
    public string? Name { get; set; }

    [StringLength(512)]
    public string? ImageUrl { get; set; }

    // ========================================
    // Technical Specifications - Thông số kỹ thuật
    // ========================================

    [StringLength(64)]
    public string? Model { get; set; }

    [StringLength(256)]
    public string? Manufacturer { get; set; }

    /// <summary>
    /// Stored as given; this class does not check the year against any range.
    /// </summary>
    public int? YearOfManufacture { get; set; }

    [StringLength(256)]
    public string? OperationUnit { get; set; }

    /// <summary>
    /// Thông số kỹ thuật tùy chỉnh
    /// </summary>
    public string? TechnicalSpecifications { get; set; }

    /// <summary>
    /// Mô tả thêm về template
    /// </summary>
    [StringLength(500)]
    public string? Description { get; set; }

    // ========================================
    // Threshold Config - Mặc định cho thiết bị mới
    // ========================================
    [NotMapped]
    public List<ThresholdConfig>? ThresholdConfigObjs { get; set; }

    /// <summary>
    /// JSON lưu ThresholdConfigObjs để lưu vào DB
    /// </summary>
    public string? ThresholdConfigJson
    {
        // Same mapping as on Device: the JSON is rebuilt from ThresholdConfigObjs on each read,
        // null stays null and an empty list becomes "[]".
        get => ThresholdConfigObjs != null ? JsonConvert.SerializeObject(ThresholdConfigObjs) : null;
        // Whitespace clears the list. Invalid JSON throws from this setter; Farm.MetadataJson
        // swallows it instead.
        set => ThresholdConfigObjs = string.IsNullOrWhiteSpace(value)
            ? null
            : JsonConvert.DeserializeObject<List<ThresholdConfig>>(value);
    }

    // ========================================
    // Base properties
    // ========================================
    public bool IsDeleted { get; set; }
    /// <summary>
    /// Nullable, so a template may have no position in an ordering.
    /// </summary>
    public int? Order { get; set; }

    public override DateTime? CreatedOnDate { get; set; }
    public bool IsActive { get; set; } = true;
}
