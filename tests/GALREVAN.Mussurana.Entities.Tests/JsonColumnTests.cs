/*
 * Round-trips each entity's object property by copying its JSON text into a fresh entity and
 * comparing, and checks that unreadable, blank or absent text gives null.
 */
using Xunit;

namespace GALREVAN.Mussurana.Entities.Tests;

/// <summary>
/// The JSON text columns carry their objects there and back.
/// </summary>
public class JsonColumnTests
{
    /// <summary>
    /// Builds a fresh list on each call, with fractional and negative decimals, so exact decimal
    /// values must survive the round trip.
    /// </summary>
    private static List<ThresholdConfig> TwoConfigs() =>
    [
        new() { ParameterId = Guid.NewGuid(), ParameterName = "CO2", Min = 0m, Max = 5000m, ThresholdMin = 300m, ThresholdMax = 1500.5m },
        new() { ParameterId = Guid.NewGuid(), ParameterName = "Temperature", Min = -10m, Max = 60m, ThresholdMin = 18m, ThresholdMax = 32m },
    ];

    [Fact]
    public void Farm_MetadataFields_ComeBackFromMetadataJson_AndUnreadableTextGivesNull()
    {
        var farm = new Farm { MetadataObj = [new() { Key = "area", Value = "12 ha" }, new() { Key = "breed", Value = "Landrace" }] };

        var restored = new Farm { MetadataJson = farm.MetadataJson };

        Assert.Equivalent(farm.MetadataObj, restored.MetadataObj, strict: true);

        // Text that fails to parse yields a null list rather than an exception.
        Assert.Null(new Farm { MetadataJson = "{ not json" }.MetadataObj);
    }

    [Fact]
    public void Site_DeviceIds_ComeBackInOrderFromDeviceObjIdsJson()
    {
        var site = new Site { DeviceObjIds = [Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid()] };

        var restored = new Site { DeviceObjIdsJson = site.DeviceObjIdsJson };

        // Equal compares the lists element by element, so the ids must come back in the same
        // order.
        Assert.Equal(site.DeviceObjIds, restored.DeviceObjIds);
    }

    [Fact]
    public void Device_ThresholdConfigs_ComeBackFromThresholdConfigJson_AndEmptyGivesNull()
    {
        var configs = TwoConfigs();
        var device = new Device { ThresholdConfigObjs = configs };

        Assert.Equivalent(configs, new Device { ThresholdConfigJson = device.ThresholdConfigJson }.ThresholdConfigObjs, strict: true);

        // A device with no thresholds set has no JSON text.
        Assert.Null(new Device().ThresholdConfigJson);
        // The initializer sets the objects first and then whitespace text, which leaves the
        // objects null, so the text decides what is read.
        Assert.Null(new Device { ThresholdConfigObjs = configs, ThresholdConfigJson = "  " }.ThresholdConfigObjs);
    }

    [Fact]
    public void DeviceTemplate_DefaultThresholdConfigs_ComeBackFromThresholdConfigJson()
    {
        var configs = TwoConfigs();
        var template = new DeviceTemplate { ThresholdConfigObjs = configs };

        Assert.Equivalent(configs, new DeviceTemplate { ThresholdConfigJson = template.ThresholdConfigJson }.ThresholdConfigObjs, strict: true);
    }
}
