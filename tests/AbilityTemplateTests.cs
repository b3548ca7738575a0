/*
 * Checks that an AbilityTemplate keeps its plain values and resolves its id fields after a round
 * trip. Stored.RoundTrip writes the ability to bytes, then reads them into a fresh instance
 * against a GameConfig whose lists hold the referenced records. Each lookup must return the very
 * config object with the matching id.
 */
using com.torvinex.wolf.config;
using Xunit;

public class AbilityTemplateTests
{
    [Fact]
    public void StoresLoadsAndResolvesItsReferences()
    {
        // Each config list holds the targets the ability's `_id` fields name. An id with no entry
        // here would not resolve to a record.
        GameConfig config = new GameConfig
        {
            effects = new[] { new EffectTemplate { id = "burn" }, new EffectTemplate { id = "slow" } },
            abilities = new[] { new AbilityTemplate { id = "spark" } },
            troops = new[] { new TroopTemplate { id = "imp" } },
            buildings = new[] { new BuildingTemplate { id = "tower" } },
            combinerLevelTemplates = new[] { new CombinerLevelTemplate { id = "golem1" } },
            feedbackGroups = new[] { new FeedbackGroup { id = "default" } },
        };
        // The cast time of -1.5 checks that negative floats survive the round trip.
        AbilityTemplate ability = new AbilityTemplate
        {
            id = "fireball",
            chance = 0.5f,
            targets = new[] { (AbilityTargets)2, (AbilityTargets)5 },
            range = new FloatRange(),
            preferences = new[] { "closest", "weakest" },
            castTimes = new[] { 0.25f, -1.5f },
            effects_id = new[] { "burn", "slow" },
            childAbilities_id = new[] { "spark" },
            spawnTroops_id = new[] { "imp" },
            spawnBuilding_id = "tower",
            spawnCombiner_id = "golem1",
        };

        AbilityTemplate read = Stored.RoundTrip(ability, config);

        Assert.Equal("fireball", read.id);
        Assert.Equal(0.5f, read.chance);
        Assert.Equal(new[] { (AbilityTargets)2, (AbilityTargets)5 }, read.targets);
        Assert.NotNull(read.range);
        // areaRange is never set, so after the read it must still be null.
        Assert.Null(read.areaRange);
        Assert.Equal(new[] { "closest", "weakest" }, read.preferences);
        Assert.Equal(new[] { 0.25f, -1.5f }, read.castTimes);
        Assert.Equal(new[] { "burn", "slow" }, System.Array.ConvertAll(read.effects, effect => effect.id));
        // Assert.Single fails unless exactly one child ability comes back, and that one must be
        // the "spark" instance from the config.
        Assert.Same(config.abilities[0], Assert.Single(read.childAbilities));
        Assert.Same(config.troops[0], Assert.Single(read.spawnTroops));
        Assert.Same(config.buildings[0], read.spawnBuilding);
        Assert.Same(config.combinerLevelTemplates[0], read.spawnCombiner);
        // feedbackGroup_id is never set on the ability, yet it resolves to the config's "default"
        // group. The read side falls back to that id.
        Assert.Same(config.feedbackGroups[0], read.feedbackGroup);
    }
}
