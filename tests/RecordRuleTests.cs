/*
 * Tests general record rules through several record types. Fields equal to their defaults are left
 * out and read back as those defaults. Unknown keys are skipped. Single lookups and list lookups
 * resolve at different times. Stored.Keys shows which keys are written, and RoundTrip or a direct
 * ReadObject shows what is read.
 */
using com.torvinex.wolf.config;
using raksha;
using Xunit;

public class RecordRuleTests
{
    [Fact]
    public void FieldsEqualToTheirDefaultsAreLeftOutAndReadBackAsThem()
    {
        GameConfig config = new GameConfig();
        AbilityTemplate ability = new AbilityTemplate();
        // For a fresh ability, neither key 2 nor key 107 appears among the written keys. The read
        // below still yields chance 1 and feedbackGroup_id "default", which are the read-side
        // defaults.
        Assert.DoesNotContain(2, Stored.Keys(ability));
        Assert.DoesNotContain(107, Stored.Keys(ability));
        AbilityTemplate readAbility = Stored.RoundTrip(ability, config);
        Assert.Equal(1f, readAbility.chance);
        Assert.Equal("default", readAbility.feedbackGroup_id);

        BuildingTemplate building = new BuildingTemplate();
        Assert.DoesNotContain(18, Stored.Keys(building));
        Assert.DoesNotContain(20, Stored.Keys(building));
        BuildingTemplate readBuilding = Stored.RoundTrip(building, config);
        // requiresBuilder and fxGroup_id come back as 1 and "default" even though neither key was
        // written.
        Assert.Equal(1u, readBuilding.requiresBuilder);
        Assert.Equal("default", readBuilding.fxGroup_id);

        CombinerIdentity combiner = new CombinerIdentity();
        Assert.DoesNotContain(5, Stored.Keys(combiner));
        Assert.Equal(2, Stored.RoundTrip(combiner, config).botMinStars);

        AbilityOnDestroyEffect effect = new AbilityOnDestroyEffect();
        Assert.DoesNotContain(4, Stored.Keys(effect));
        // useOriginalCaster reads back as true with key 4 absent. The next test writes false under
        // key 4 and reads false.
        Assert.True(Stored.RoundTrip(effect, config).useOriginalCaster);

        // An id other than "default", even an empty one, is written and kept.
        Assert.Equal("", Stored.RoundTrip(new AbilityTemplate { feedbackGroup_id = "" }, config).feedbackGroup_id);
        Assert.Equal("", Stored.RoundTrip(new BuildingTemplate { fxGroup_id = "" }, config).fxGroup_id);
    }

    [Fact]
    public void KeysARecordDoesNotReadAreSkipped()
    {
        // The keys are written out of ascending order and mix strings, nested items, an item
        // array, floats, a WriteZ int array and a float array. The assertions only check keys 1, 2
        // and 4.
        ProtoOutput output = new ProtoOutput();
        output.Write(3, 7u);
        output.Write(1, new[] { "heal" });
        output.Write(9, "note");
        output.Write(10, new BuildingPosition { x = 1f, upgradePath_id = "walls" });
        output.Write(2, true);
        output.Write(11, new ProtoItem[] { new BuildingSelector { levelRange = new IntRange() }, new BuildingPosition() });
        output.Write(12, 2.5f);
        output.WriteZ(13, new[] { -1, 5 });
        output.Write(14, new[] { 0.5f });
        output.Write(4, false);
        // Only "heal" is in the config, so key 1's single id has one target to resolve to.
        GameConfig config = new GameConfig { abilities = new[] { new AbilityTemplate { id = "heal" } } };

        AbilityOnDestroyEffect effect = new AbilityOnDestroyEffect();
        // ReadObject fills an existing instance directly, without RoundTrip.
        new ProtoInput(output.ToArray(), config).ReadObject(effect);

        Assert.Same(config.abilities[0], Assert.Single(effect.abilities));
        Assert.True(effect.giveExtraMana);
        // Key 4 is written last, after all the other keys, so reading false here shows the read
        // reached the end of the data.
        Assert.False(effect.useOriginalCaster);
    }

    [Fact]
    public void SingleLookupsFollowTheirIdWhileListLookupsKeepTheirFirstResult()
    {
        // Two abilities let the test point a lookup at one, then re-point it at the other.
        AbilityTemplate heal = new AbilityTemplate { id = "heal" };
        AbilityTemplate rage = new AbilityTemplate { id = "rage" };
        GameConfig config = new GameConfig { abilities = new[] { heal, rage } };
        AbilityOnHealthEffect effect = Stored.RoundTrip(new AbilityOnHealthEffect
        {
            abilities_id = new[] { "heal", "missing" },
            abilityFromParent_id = "heal",
            abilityToParent_id = "missing",
        }, config);

        Assert.Same(heal, effect.abilityFromParent);
        // Changing the id after the read changes what abilityFromParent returns, so a single
        // lookup resolves from its current id each time.
        effect.abilityFromParent_id = "rage";
        Assert.Same(rage, effect.abilityFromParent);

        AbilityTemplate[] abilities = effect.abilities;
        // "missing" matches nothing, so its slot in the result is null while "heal" keeps its
        // place.
        Assert.Equal(new[] { heal, null }, abilities);
        effect.abilities_id = new[] { "rage" };
        // The array is the same instance after abilities_id changes, so a list lookup keeps the
        // result it first produced.
        Assert.Same(abilities, effect.abilities);

        // An unmatched single id gives null.
        Assert.Null(effect.abilityToParent);
    }
}
