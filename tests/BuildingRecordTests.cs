/*
 * Runs five building-related records through a write and read against one GameConfig. Plain fields
 * must come back equal and `_id` fields must resolve to the config's own objects. Several values
 * are negative or beyond 32-bit range to test signed and 64-bit handling. The records are
 * independent, so each round trip stands on its own.
 */
using com.torvinex.wolf.config;
using raksha;
using Xunit;

public class BuildingRecordTests
{
    [Fact]
    public void BuildingRecordsStoreLoadAndResolve()
    {
        // The config only needs the records that the `_id` fields below refer to: two assets, one
        // upgrade path and one common template.
        GameConfig config = new GameConfig
        {
            unityAssets = new[] { new UnityAsset { id = "info" }, new UnityAsset { id = "upgraded" } },
            buildingUpgradePaths = new[] { new BuildingUpgradePath { id = "walls" } },
            entityCommonTemplates = new[] { new EntityCommonTemplate { id = "stoneCommon" } },
        };

        BuildingInfoTemplate info = Stored.RoundTrip(new BuildingInfoTemplate
        {
            id = "wallInfo",
            type = (BuildingType)3,
            infoPrefab_id = "info",
            upgradedPrefab_id = "upgraded",
            extensions = new[] { new StringKeyStringValuePair(), new StringKeyStringValuePair() },
        }, config);
        Assert.Equal("wallInfo", info.id);
        Assert.Equal((BuildingType)3, info.type);
        Assert.Same(config.unityAssets[0], info.infoPrefab);
        Assert.Same(config.unityAssets[1], info.upgradedPrefab);
        // The extension pairs are left at their defaults, so only the count is checked.
        Assert.Equal(2, info.extensions.Length);

        // x = -2.5 checks that a negative fractional float is kept exactly.
        BuildingPosition position = Stored.RoundTrip(new BuildingPosition { x = -2.5f, y = 7f, upgradePath_id = "walls" }, config);
        Assert.Equal(-2.5f, position.x);
        Assert.Equal(7f, position.y);
        Assert.Same(config.buildingUpgradePaths[0], position.upgradePath);

        // The two BooleanOrDontCare fields are set to different values, so a read that mixed them
        // up would fail.
        BuildingSelector selector = Stored.RoundTrip(new BuildingSelector
        {
            levelRange = new IntRange(),
            tag = "wall",
            underConstruction = BooleanOrDontCare.DontCare,
            readyToFinish = BooleanOrDontCare.True,
            upgradePath_id = "walls",
        }, config);
        Assert.NotNull(selector.levelRange);
        Assert.Equal("wall", selector.tag);
        Assert.Equal(BooleanOrDontCare.DontCare, selector.underConstruction);
        Assert.Equal(BooleanOrDontCare.True, selector.readyToFinish);
        Assert.Same(config.buildingUpgradePaths[0], selector.upgradePath);

        // BuildingState has no lookups. upgradeTargetId and campaignAssignedTroopId stay plain
        // strings even though no config entry matches them.
        BuildingState state = Stored.RoundTrip(new BuildingState
        {
            upgradeStartTime = -1700000000000L,
            lastHarvestTime = 5000000000L,
            boostExpiry = -1,
            charges = -3,
            chargedTime = 42,
            upgradeTargetId = "wall2",
            campaignAssignedTroopId = "imp",
            variant = "winter",
        }, config);
        // -1700000000000 and 5000000000 both fall outside int range, so they only survive if the
        // full 64-bit long is stored.
        Assert.Equal(-1700000000000L, state.upgradeStartTime);
        Assert.Equal(5000000000L, state.lastHarvestTime);
        // boostExpiry is given the int literal -1 and read back as -1L. This shows the field is a
        // long and the sign is kept.
        Assert.Equal(-1L, state.boostExpiry);
        Assert.Equal(-3, state.charges);
        Assert.Equal(42L, state.chargedTime);
        Assert.Equal("wall2", state.upgradeTargetId);
        Assert.Equal("imp", state.campaignAssignedTroopId);
        Assert.Equal("winter", state.variant);

        // This path's id matches the config's "walls" entry, but the record read back is a new
        // object, not that entry.
        BuildingUpgradePath path = Stored.RoundTrip(new BuildingUpgradePath
        {
            id = "walls",
            maximumPerCastleLevel = new[] { 2, -1, 300 },
            name = "Walls",
            description = "Stone walls",
            sortOrder = -4,
            baseDamageStat = new FloatRange(),
            ui3DPortraitScale = 1.5f,
            ui3DPortraitRotation = 90f,
            ui3DPortraitVerticalOffset = -0.25f,
            onUpgradeSound = "thud",
            entityCommon_id = "stoneCommon",
        }, config);
        Assert.Equal("walls", path.id);
        // The array mixes a negative number with 300, which is above one byte, so element order
        // and width are both checked.
        Assert.Equal(new[] { 2, -1, 300 }, path.maximumPerCastleLevel);
        Assert.Equal("Walls", path.name);
        Assert.Equal("Stone walls", path.description);
        Assert.Equal(-4, path.sortOrder);
        Assert.NotNull(path.baseDamageStat);
        Assert.Equal(1.5f, path.ui3DPortraitScale);
        Assert.Equal(90f, path.ui3DPortraitRotation);
        Assert.Equal(-0.25f, path.ui3DPortraitVerticalOffset);
        Assert.Equal("thud", path.onUpgradeSound);
        // entityCommon resolves through entityCommon_id "stoneCommon" to the config's single
        // common template.
        Assert.Same(config.entityCommonTemplates[0], path.entityCommon);
    }
}
