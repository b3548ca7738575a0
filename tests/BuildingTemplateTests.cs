/*
 * Round-trips a fully populated BuildingTemplate. The check covers its scalar fields, its nested
 * records and arrays, and every `_id` lookup resolving to the config's instances. Before the read,
 * Stored.Keys checks that the leading keys are written in ascending order.
 */
using com.torvinex.wolf.config;
using Xunit;

public class BuildingTemplateTests
{
    [Fact]
    public void StoresItsBaseBlockChargesRewardsAndLookups()
    {
        // The config holds one target for each single lookup and two shuttle templates for the
        // list lookup.
        GameConfig config = new GameConfig
        {
            shopCategories = new[] { new ShopCategory { id = "defense" } },
            scalingSprites = new[] { new ScalingSprite { id = "towerIcon" } },
            buildingFxGroups = new[] { new BuildingFxGroup { id = "sparks" } },
            unityAssets = new[] { new UnityAsset { id = "gold" } },
            buildingBaseplates = new[] { new BuildingBaseplate { id = "stone" } },
            shuttleTemplates = new[] { new ShuttleTemplate { id = "cart" }, new ShuttleTemplate { id = "boat" } },
            buildingUpgradePaths = new[] { new BuildingUpgradePath { id = "towers" } },
            entityCombatAbilitiesTemplates = new[] { new EntityCombatAbilitiesTemplate { id = "arrows" } },
            requirements = new[] { new RequirementTemplate { id = "castle3" } },
        };
        // requiresBuilder is set to 0, which differs from the value 1 it reads back as when
        // omitted, so 0 must be written out.
        BuildingTemplate building = new BuildingTemplate
        {
            id = "tower",
            defensiveValue = -5,
            width = 3,
            mana = 40,
            shopCategory_id = "defense",
            uiImage_id = "towerIcon",
            productionResource = (ResourceType)2,
            requiresBuilder = 0,
            fxGroup_id = "sparks",
            charges = new[] { new BuildingCharge(), new BuildingCharge() },
            resourcePrefab_id = "gold",
            xpReward = -120,
            upgradeRewards = new[] { new BaseReward(), new BaseReward() },
            shakeFactor = 0.5f,
            baseplate_id = "stone",
            providesShuttles_id = new[] { "cart", "boat" },
            buildingUpgradePath_id = "towers",
            combatAbilities_id = "arrows",
            requirement_id = "castle3",
            walkableOnCanvas = true,
            combinerActivation = new CombinerActivationTemplate { durationInSeconds = 90, costs = new[] { new Resource(), new Resource() } },
        };
        // GetRange(0, 3) looks only at the first three keys written. It expects 1, 2, 3 in that
        // order, whatever follows.
        Assert.Equal(new[] { 1, 2, 3 }, Stored.Keys(building).GetRange(0, 3));

        // The read goes into a new BuildingTemplate, so every assertion below checks only what
        // came through the bytes.
        BuildingTemplate read = Stored.RoundTrip(building, config);

        Assert.Equal("tower", read.id);
        Assert.Equal(-5, read.defensiveValue);
        Assert.Equal(3, read.width);
        Assert.Equal(40, read.mana);
        Assert.Equal((ResourceType)2, read.productionResource);
        Assert.Equal(0u, read.requiresBuilder);
        Assert.Equal(2, read.charges.Length);
        // IsType checks the exact type, so the element must be a BuildingCharge and not a
        // subclass.
        Assert.IsType<BuildingCharge>(read.charges[1]);
        Assert.Equal(-120, read.xpReward);
        Assert.Equal(2, read.upgradeRewards.Length);
        Assert.IsType<BaseReward>(read.upgradeRewards[1]);
        Assert.Equal(0.5f, read.shakeFactor);
        Assert.True(read.walkableOnCanvas);
        // durationInSeconds comes back as the unsigned 90u, and the nested costs array keeps both
        // of its elements.
        Assert.Equal(90u, read.combinerActivation.durationInSeconds);
        Assert.Equal(2, read.combinerActivation.costs.Length);
        Assert.Same(config.shopCategories[0], read.shopCategory);
        Assert.Same(config.scalingSprites[0], read.uiImage);
        Assert.Same(config.buildingFxGroups[0], read.fxGroup);
        Assert.Same(config.unityAssets[0], read.resourcePrefab);
        Assert.Same(config.buildingBaseplates[0], read.baseplate);
        // Assert.Equal compares the lists element by element, so both shuttles must resolve in
        // order, "cart" then "boat".
        Assert.Equal(config.shuttleTemplates, read.providesShuttles);
        Assert.Same(config.buildingUpgradePaths[0], read.buildingUpgradePath);
        Assert.Same(config.entityCombatAbilitiesTemplates[0], read.combatAbilities);
        Assert.Same(config.requirements[0], read.requirement);
    }
}
