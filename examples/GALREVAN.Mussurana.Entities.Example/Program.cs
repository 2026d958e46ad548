/*
 * Builds a CO2 parameter, a template with one threshold for it, and a farm, site and device chain
 * joined by ids with copied names. It then prints the JSON text columns, reads the device's
 * thresholds back from that text and validates a site whose code is too long.
 */
using System.ComponentModel.DataAnnotations;
using GALREVAN.Mussurana.Entities;

// A parameter and a template whose default threshold watches it
var co2 = new DeviceParameter { Id = Guid.NewGuid(), Code = "CO2", Name = "Carbon dioxide", Unit = "ppm", Symbol = "CO₂" };
// The threshold allows 0 to 5000 ppm with an alert band of 400 to 1500 ppm; the parameter's name,
// symbol and unit are copied alongside its id.
var template = new DeviceTemplate
{
    Id = Guid.NewGuid(),
    Code = "MPK200",
    Name = "Gas sensor MPK200",
    ThresholdConfigObjs =
    [
        new() { ParameterId = co2.Id, ParameterName = co2.Name, ParameterSymbol = co2.Symbol, ParameterUnit = co2.Unit, Min = 0, Max = 5000, ThresholdMin = 400, ThresholdMax = 1500 },
    ],
};

// Farm → Site → Device, the device taking the template's thresholds through the JSON column
var farm = new Farm
{
    Id = Guid.NewGuid(),
    Code = "FARM-01",
    Name = "Green Valley",
    MetadataObj = [new() { Key = "area", Value = "12 ha" }, new() { Key = "livestock", Value = "pigs" }],
};
var site = new Site { Id = Guid.NewGuid(), Code = "SITE-A", Name = "Barn A", FarmId = farm.Id, FarmName = farm.Name };
var device = new Device
{
    Id = Guid.NewGuid(),
    Code = "DEV-001",
    Name = "CO2 sensor barn A",
    SiteId = site.Id,
    SiteName = site.Name,
    TemplateId = template.Id,
    TemplateName = template.Name,
    ThresholdConfigJson = template.ThresholdConfigJson,
};
// Set only after the device exists, since the list needs device.Id.
site.DeviceObjIds = [device.Id];

var measurement = new Event
{
    Id = Guid.NewGuid(),
    Name = "CO2 reading",
    SiteId = site.Id,
    SiteName = site.Name,
    DeviceId = device.Id,
    DeviceName = device.Name,
    MeasurementValue = 1720m,
    Unit = co2.Unit,
};

Console.WriteLine($"Farm.MetadataJson:          {farm.MetadataJson}");
Console.WriteLine($"Site.DeviceObjIdsJson:      {site.DeviceObjIdsJson}");
Console.WriteLine($"Device.ThresholdConfigJson: {device.ThresholdConfigJson}");

// Read the device's thresholds back from its column into a new object
var restored = new Device { ThresholdConfigJson = device.ThresholdConfigJson }.ThresholdConfigObjs![0];
Console.WriteLine($"Event {measurement.Name} on {measurement.DeviceName}: {measurement.MeasurementValue} {measurement.Unit}; " +
    $"restored {restored.ParameterName} threshold {restored.ThresholdMin}–{restored.ThresholdMax} {restored.ParameterUnit}");

// Field rules: a code over [StringLength(32)] is refused
var tooLong = new Site { Code = new string('X', 40) };
var errors = new List<ValidationResult>();
// With validateAllProperties set, StringLength is checked and not only Required; the return value
// is ignored and the errors list is printed.
Validator.TryValidateObject(tooLong, new ValidationContext(tooLong), errors, validateAllProperties: true);
foreach (var error in errors)
    Console.WriteLine($"Invalid: {error.ErrorMessage}");
