/*
 * Stores a farm: a database-generated Guid key, code and name, an optional organization id with
 * its name copied beside it, province, district and ward ids with their names, owner contact
 * fields and a metadata list. The metadata list is not mapped. The database only sees
 * MetadataJson, whose getter serializes the list with Newtonsoft.Json and whose setter parses text
 * back into it, so both always describe the same data. Sites point to a farm through their own
 * FarmId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.Mussurana.Entities;

/// <summary>
/// Trang trại (Farm). Là đơn vị cấp trung gian giữa Organization (Tổ chức) và Site (Trạm).
/// </summary>
public class Farm : BaseEntity, IOrderEntity, INameEntity, ICodeEntity, IDescriptionEntity, IIsActiveEntity, IIdEntity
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
    public Guid? OrganizationId { get; set; }

    [StringLength(256)]
    public string? OrganizationName { get; set; }

    // ========================================
    // Address
    // ========================================
    public int? ProvinceId { get; set; }

    [StringLength(128)]
    public string? ProvinceName { get; set; }

    public int? DistrictId { get; set; }

    [StringLength(128)]
    public string? DistrictName { get; set; }

    public int? WardId { get; set; }

    [StringLength(128)]
    public string? WardName { get; set; }

    // ========================================
    // Base properties
    // ========================================
    public int? Order { get; set; }
    public string? Description { get; set; }
    public override DateTime? CreatedOnDate { get; set; }
    public bool IsActive { get; set; } = true;

    // ========================================
    // Extra: chủ trại & metadata endpoint
    // ========================================
    public Guid? OwnerId { get; set; }
    public string? OwnerName { get; set; }
    public string? OwnerPhoneNumber { get; set; }
    public string? OwnerEmail { get; set; }
    public string? Address { get; set; }

    // ========================================
    // Metadata objects (JSON column)
    // ========================================
    [NotMapped]
    public virtual List<MetaField>? MetadataObj { get; set; }

    public virtual string? MetadataJson
    {
        // A null list reads as null rather than the text "null"; an empty list reads as "[]".
        get => MetadataObj != null
            ? JsonConvert.SerializeObject(MetadataObj)
            : null;
        set
        {
            // Null, empty or whitespace-only text clears the list without attempting a parse.
            if (string.IsNullOrWhiteSpace(value))
            {
                MetadataObj = null;
                return;
            }

            // Any exception from parsing is swallowed and leaves MetadataObj null, so loading a
            // row with unreadable metadata does not fail, and the getter then returns null.
            try
            {
                MetadataObj = JsonConvert.DeserializeObject<List<MetaField>>(value);
            }
            catch
            {
                MetadataObj = null;
            }
        }
    }
}
