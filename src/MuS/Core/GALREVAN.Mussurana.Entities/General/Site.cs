/*
 * Stores a site that belongs to a farm through FarmId, with the farm name copied alongside. It
 * holds an address, a latitude and longitude, and the ids of its devices. The device ids live in
 * an unmapped list. DeviceObjIdsJson carries them to the database as a JSON array and rebuilds the
 * list when set. New sites start active and not deleted.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.Mussurana.Entities;

/// <summary>
/// Trạm (Site) - Đơn vị quản lý cấp dưới của Farm.
/// </summary>
public class Site : BaseEntity, IOrderEntity, INameEntity, ICodeEntity, IDescriptionEntity, IIsActiveEntity, IIdEntity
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

    [StringLength(128)]
    public string? Symbol { get; set; }

    /// <summary>
    /// Farm (Trang trại) mà trạm thuộc về
    /// </summary>
    public Guid? FarmId { get; set; }
    public string? FarmName { get; set; }

    public DateTime? ActiveTime { get; set; }

    [StringLength(1024)]
    public string? Address { get; set; }

    // ========================================
    // Location
    // ========================================
    [StringLength(128)]
    public string? Latitude { get; set; }

    /// <summary>
    /// Both coordinates are kept as text of up to 128 characters, and nothing here checks that they
    /// are numbers.
    /// </summary>
    [StringLength(128)]
    public string? Longitude { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    // ========================================
    // FK List
    // Devices (thiết bị)
    // ========================================
    [NotMapped]
    public List<Guid>? DeviceObjIds { get; set; }

    public string? DeviceObjIdsJson
    {
        get => DeviceObjIds != null ? JsonConvert.SerializeObject(DeviceObjIds) : null;
        // Blank text gives a null list. Otherwise the setter has no try/catch, unlike
        // Farm.MetadataJson, so malformed JSON or an entry that is not a Guid throws from
        // Newtonsoft.Json. Two ids round-trip as a two-element array of quoted Guid strings.
        set => DeviceObjIds = string.IsNullOrWhiteSpace(value)
            ? null
            : JsonConvert.DeserializeObject<List<Guid>>(value);
    }

    // ========================================
    // Base properties
    // ========================================
    public bool IsDeleted { get; set; }
    public int? Order { get; set; }

    public override DateTime? CreatedOnDate { get; set; }
    public bool IsActive { get; set; } = true;
}
