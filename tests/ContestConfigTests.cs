/*
 * Checks ContestConfigTemplate.ReadAndCreate, which builds the subtype that the bytes describe.
 * Single items and an array of mixed subtypes are both tested, and a subtype's lookups are
 * resolved against the shared config. A second test checks which key a subtype writes at the top
 * level and that its fields do not mix with that key.
 */
using com.torvinex.wolf.config;
using raksha;
using Xunit;

public class ContestConfigTests
{
    /// <summary>
    /// One shared config is used by both tests. The helper below reads against it, so lookups like
    /// "board" and "war1" resolve to these instances.
    /// </summary>
    static readonly GameConfig config = new GameConfig
    {
        unityAssets = new[] { new UnityAsset { id = "board" }, new UnityAsset { id = "done" } },
        contests = new[] { new ContestTemplate { id = "war1" } },
    };

    /// <summary>
    /// Serialises the item with Stored.Bytes and lets ReadAndCreate pick the type to build, instead
    /// of reading into an instance the caller creates.
    /// </summary>
    static ContestConfigTemplate ReadAndCreate(ProtoItem written)
    {
        return ContestConfigTemplate.ReadAndCreate(new ProtoInput(Stored.Bytes(written), config));
    }

    [Fact]
    public void ReadAndCreateMakesTheTypeThatWasWritten()
    {
        // IsType both asserts the subtype and returns it, so its fields and lookups can be checked
        // next.
        PersonalTournamentConfig tournament = Assert.IsType<PersonalTournamentConfig>(ReadAndCreate(
            new PersonalTournamentConfig { fightsForScoring = 5, leaderboardDialog_id = "board", finishedDialog_id = "done" }));
        Assert.Equal(5, tournament.fightsForScoring);
        Assert.Same(config.unityAssets[0], tournament.leaderboardDialog);
        Assert.Same(config.unityAssets[1], tournament.finishedDialog);

        Assert.IsType<AllianceWarConfig>(ReadAndCreate(new AllianceWarConfig()));
        KingdomLeagueConfig league = Assert.IsType<KingdomLeagueConfig>(ReadAndCreate(new KingdomLeagueConfig { allianceWarConfig_id = "war1" }));
        Assert.Same(config.contests[0], league.allianceWarConfig);
        Assert.IsType<EliteModeConfig>(ReadAndCreate(new EliteModeConfig()));
        // Data whose only key (2) names no subtype.
        Assert.IsType<ContestConfigTemplate>(ReadAndCreate(new BuildingPosition { x = 3f }));

        // Three different types are written as one array under key 1, the middle one being the
        // plain base type.
        ProtoOutput output = new ProtoOutput();
        output.Write(1, new ProtoItem[] { new EliteModeConfig(), new ContestConfigTemplate(), new KingdomLeagueConfig { allianceWarConfig_id = "war1" } });
        ProtoInput input = new ProtoInput(output.ToArray(), config);
        // ReadFieldHeader consumes the key-1 header first, so ReadObjects starts on the array
        // itself.
        input.ReadFieldHeader();
        // Passing ReadAndCreate as the factory lets each element become its own subtype, and the
        // result can be cast to a base-type array.
        ContestConfigTemplate[] contests = (ContestConfigTemplate[])input.ReadObjects(typeof(ContestConfigTemplate), ContestConfigTemplate.ReadAndCreate);
        Assert.IsType<EliteModeConfig>(contests[0]);
        Assert.IsType<ContestConfigTemplate>(contests[1]);
        Assert.Same(config.contests[0], Assert.IsType<KingdomLeagueConfig>(contests[2]).allianceWarConfig);
    }

    [Fact]
    public void AnOuterBlockKeyAndAnInnerFieldOfTheSameNumberStayApart()
    {
        PersonalTournamentConfig tournament = new PersonalTournamentConfig { leaderboardDialog_id = "board" };
        // With only leaderboardDialog_id set, the single top-level key written is 4.
        // fightsForScoring is 0 here, and that default is left out.
        Assert.Equal(new[] { 4 }, Stored.Keys(tournament));

        PersonalTournamentConfig read = Stored.RoundTrip(tournament, config);

        Assert.Equal("board", read.leaderboardDialog_id);
        // After the read, fightsForScoring is still 0, so nothing inside key 4 was taken as a
        // value for it.
        Assert.Equal(0, read.fightsForScoring);
    }
}
