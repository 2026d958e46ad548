using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.Mussurana.Entities;

/// <summary>
/// Thiết bị (Device). Thuộc Site. Có template và config khác nhau.
/// </summary>
public class Device : BaseEntity, IOrderEntity, INameEntity, ICodeEntity, IDescriptionEntity, IIsActiveEntity, IIdEntity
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
    // FK Objects (không phải List)
    // ========================================

    // Template áp dụng
    public Guid? TemplateId { get; set; }

    /// <summary>
    /// Name copy stored beside TemplateId; nothing in this class keeps it matching the template.
    /// </summary>
    [StringLength(256)]
    public string? TemplateName { get; set; }

    // Site chứa thiết bị này
    public Guid? SiteId { get; set; }

    [StringLength(256)]
    public string? SiteName { get; set; }

    [StringLength(256)]
    public string? Serial { get; set; }

    public DateTime? DateOfUse { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    // ========================================
    // Threshold Config - Lưu cục bộ theo từng thiết bị
    // ========================================
    [NotMapped]
    public List<ThresholdConfig>? ThresholdConfigObjs { get; set; }

    /// <summary>
    /// JSON lưu ThresholdConfigObjs để lưu vào DB
    /// </summary>
    public string? ThresholdConfigJson
    {
        // Rebuilt from ThresholdConfigObjs on every read, so edits to the list show up in the
        // stored JSON. A null list gives a null column, and an empty list gives "[]".
        get => ThresholdConfigObjs != null ? JsonConvert.SerializeObject(ThresholdConfigObjs) : null;
        // Blank or whitespace text gives a null list. Malformed JSON is not caught here, so the
        // Newtonsoft exception escapes from the setter.
        set => ThresholdConfigObjs = string.IsNullOrWhiteSpace(value)
            ? null
            : JsonConvert.DeserializeObject<List<ThresholdConfig>>(value);
    }

    // ========================================
    // Base properties
    // ========================================
    public bool IsDeleted { get; set; }
    public int? Order { get; set; }

    public override DateTime? CreatedOnDate { get; set; }
    public bool IsActive { get; set; } = true;
}
