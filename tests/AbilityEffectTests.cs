/*
 * Checks that three ability effect records keep their plain values after Stored.RoundTrip with the
 * config. It also checks that their id fields resolve to the config's own instances.
 */
using com.torvinex.wolf.config;
using Xunit;

public class AbilityEffectTests
{
    [Fact]
    public void EffectRecordsStoreLoadAndResolve()
    {
        // The three abilities are distinct instances at known indexes, so each assertion below can
        // name the exact record it expects.
        GameConfig config = new GameConfig
        {
            abilities = new[] { new AbilityTemplate { id = "heal" }, new AbilityTemplate { id = "rage" }, new AbilityTemplate { id = "shield" } },
            unityAssets = new[] { new UnityAsset { id = "glow" } },
        };

        AbilityOnDestroyEffect onDestroy = Stored.RoundTrip(new AbilityOnDestroyEffect
        {
            abilities_id = new[] { "heal", "rage" },
            giveExtraMana = true,
            useOriginalCaster = false,
        }, config);
        // heal and rage come back as abilities[0] and abilities[1], in the order of abilities_id.
        Assert.Equal(new[] { config.abilities[0], config.abilities[1] }, onDestroy.abilities);
        Assert.True(onDestroy.giveExtraMana);
        Assert.False(onDestroy.useOriginalCaster);

        AbilityOnHealthEffect onHealth = Stored.RoundTrip(new AbilityOnHealthEffect
        {
            healthRange = new FloatRange(),
            percentage = false,
            ammo = 3,
            abilities_id = new[] { "rage", "heal" },
            abilityFromParent_id = "shield",
            abilityToParent_id = "heal",
        }, config);
        // FloatRange has no fields, so only its presence after the round trip is checked.
        Assert.NotNull(onHealth.healthRange);
        Assert.False(onHealth.percentage);
        Assert.Equal(3u, onHealth.ammo);
        // Reversed ids give reversed records, [1] then [0], so the list follows abilities_id
        // rather than the order of config.abilities.
        Assert.Equal(new[] { config.abilities[1], config.abilities[0] }, onHealth.abilities);
        Assert.Same(config.abilities[2], onHealth.abilityFromParent);
        Assert.Same(config.abilities[0], onHealth.abilityToParent);

        AbsorbSpellCastEffect absorb = Stored.RoundTrip(new AbsorbSpellCastEffect
        {
            chains = 4,
            addChains = true,
            absorbEffectPrefab_id = "glow",
            startingStacks = 1,
            maximumStacks = 6,
            newAbilities_id = new[] { "shield", "rage" },
            showStacksInMana = true,
        }, config);
        Assert.Equal(4u, absorb.chains);
        Assert.True(absorb.addChains);
        // Assert.Same checks identity, so a copy of the "glow" asset with an equal id would fail
        // here.
        Assert.Same(config.unityAssets[0], absorb.absorbEffectPrefab);
        Assert.Equal(1u, absorb.startingStacks);
        Assert.Equal(6u, absorb.maximumStacks);
        Assert.Equal(new[] { config.abilities[2], config.abilities[1] }, absorb.newAbilities);
        Assert.True(absorb.showStacksInMana);
    }
}
