/*
 * Round-trips a CombinerIdentity holding nested star levels, then a CombinerLevelTemplate. Lookups
 * must resolve to config instances, including lookups inside the nested star levels. The level
 * test also pins down which keys the record writes.
 */
using com.torvinex.wolf.config;
using Xunit;

public class CombinerTests
{
    [Fact]
    public void CombinerRecordsStoreLoadAndResolve()
    {
        // Two techniques and two identities are present, so a lookup must pick the right one by id
        // rather than take the first entry.
        GameConfig config = new GameConfig
        {
            techniques = new[] { new TechniqueTemplate { id = "stomp" }, new TechniqueTemplate { id = "roar" } },
            combinerIdentities = new[] { new CombinerIdentity { id = "golem" }, new CombinerIdentity { id = "titan" } },
            factionConfigs = new[] { new FactionConfig { id = "north" } },
            troopIdentities = new[] { new TroopIdentityTemplate { id = "imp" }, new TroopIdentityTemplate { id = "ogre" } },
            troopViews = new[] { new TroopView { id = "golemView" } },
        };
        // botMinStars is set to 0, which differs from its omitted default of 2, so the value must
        // be written and read back as 0.
        CombinerIdentity identity = Stored.RoundTrip(new CombinerIdentity
        {
            id = "golem",
            faction_id = "north",
            requiredTroopIdentities_id = new[] { "imp", "ogre" },
            botMinStars = 0,
            starLevels = new[]
            {
                new CombinerStarLevelTemplate { stars = 1, techniques_id = new[] { "stomp" }, costs = new[] { new Resource() } },
                new CombinerStarLevelTemplate { stars = 2, techniques_id = new[] { "stomp", "roar" }, costs = new[] { new Resource(), new Resource() }, rankUpTimeSeconds = 3600 },
            },
            speed = 0.75f,
            view_id = "golemView",
            unlockText = "Unlocked!",
            levelUpText = "Stronger",
            rivalCombinerIdentity_id = "titan",
            unlockTimeInSeconds = -30,
            nearClippingPlane = 0.5f,
        }, config);

        Assert.Equal("golem", identity.id);
        Assert.Same(config.factionConfigs[0], identity.faction);
        // Both required troop ids, "imp" then "ogre", must resolve in the same order as the
        // config's troopIdentities.
        Assert.Equal(config.troopIdentities, identity.requiredTroopIdentities);
        Assert.Equal(0, identity.botMinStars);
        Assert.Equal(2, identity.starLevels.Length);
        // The first star level names only "stomp", so its technique list holds just
        // config.techniques[0]. The second level names both techniques and matches the whole
        // config list.
        Assert.Equal(new[] { config.techniques[0] }, identity.starLevels[0].techniques);
        Assert.Single(identity.starLevels[0].costs);
        Assert.Equal(2, identity.starLevels[1].stars);
        Assert.Equal(config.techniques, identity.starLevels[1].techniques);
        Assert.Equal(2, identity.starLevels[1].costs.Length);
        Assert.Equal(3600, identity.starLevels[1].rankUpTimeSeconds);
        Assert.Equal(0.75f, identity.speed);
        Assert.Same(config.troopViews[0], identity.view);
        Assert.Equal("Unlocked!", identity.unlockText);
        Assert.Equal("Stronger", identity.levelUpText);
        // The rival id "titan" resolves to the second identity, which confirms that lookup goes by
        // id.
        Assert.Same(config.combinerIdentities[1], identity.rivalCombinerIdentity);
        Assert.Equal(-30, identity.unlockTimeInSeconds);
        Assert.Equal(0.5f, identity.nearClippingPlane);

        // offensivePower = -7 checks that a negative value is kept.
        CombinerLevelTemplate level = new CombinerLevelTemplate { id = "golem2", offensivePower = -7, combiner_id = "golem", stars = 2 };
        // Only four fields are set here, yet the keys written must be exactly 1 through 5, in
        // ascending order.
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Stored.Keys(level));
        CombinerLevelTemplate readLevel = Stored.RoundTrip(level, config);
        Assert.Equal("golem2", readLevel.id);
        Assert.Equal(-7, readLevel.offensivePower);
        Assert.Equal(2, readLevel.stars);
        // combiner resolves to the config's "golem" entry, not to the `identity` object read
        // above.
        Assert.Same(config.combinerIdentities[0], readLevel.combiner);
    }
}
