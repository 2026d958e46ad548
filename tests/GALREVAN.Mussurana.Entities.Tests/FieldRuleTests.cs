/*
 * Checks that a 33-character site code fails validation with one error naming Code, while 32
 * characters pass.
 */
using System.ComponentModel.DataAnnotations;
using Xunit;

namespace GALREVAN.Mussurana.Entities.Tests;

public class FieldRuleTests
{
    [Fact]
    public void Validator_RejectsCodeOverItsLength_AndAcceptsItWithin()
    {
        var site = new Site { Code = new string('S', 33) };
        var errors = new List<ValidationResult>();

        Assert.False(Validator.TryValidateObject(site, new ValidationContext(site), errors, validateAllProperties: true));
        Assert.Contains(nameof(Site.Code), Assert.Single(errors).MemberNames);

        site.Code = new string('S', 32);
        // The outcome is read from the return value, because the list still holds the earlier
        // error.
        Assert.True(Validator.TryValidateObject(site, new ValidationContext(site), errors, validateAllProperties: true));
    }
}
