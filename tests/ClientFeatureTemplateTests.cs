/*
 * Round-trips a ClientFeatureTemplate, checking its flag and extensions and that requirement_id
 * "castle5" resolves to the config's requirement instance.
 */
using com.torvinex.wolf.config;
using raksha;
using Xunit;

public class ClientFeatureTemplateTests
{
    [Fact]
    public void StoresLoadsAndResolvesItsRequirement()
    {
        GameConfig config = new GameConfig { requirements = new[] { new RequirementTemplate { id = "castle5" } } };

        ClientFeatureTemplate feature = Stored.RoundTrip(new ClientFeatureTemplate
        {
            id = "chat",
            enabledNonDebug = true,
            requirement_id = "castle5",
            extensions = new[] { new StringKeyStringValuePair(), new StringKeyStringValuePair() },
        }, config);

        Assert.Equal("chat", feature.id);
        Assert.True(feature.enabledNonDebug);
        Assert.Same(config.requirements[0], feature.requirement);
        // The extension pairs are defaults, so only their count is compared.
        Assert.Equal(2, feature.extensions.Length);
    }
}
