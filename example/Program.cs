/*
 * Builds a small GameConfig and writes an ability that names records by id. It reads the bytes
 * back into a fresh AbilityTemplate, with that config as root, and prints what comes back.
 */
using System;
using System.Linq;
using com.torvinex.wolf.config;
using raksha;

// Writes an ability whose ids name records of a GameConfig, reads it back, and prints what its
// lookups resolve to.
GameConfig config = new GameConfig
{
    effects = new[] { new EffectTemplate { id = "burn" }, new EffectTemplate { id = "slow" } },
    abilities = new[] { new AbilityTemplate { id = "spark" } },
    buildings = new[] { new BuildingTemplate { id = "tower" } },
    feedbackGroups = new[] { new FeedbackGroup { id = "default" } },
};

AbilityTemplate fireball = new AbilityTemplate
{
    id = "fireball",
    cooldown = 2.5f,
    effects_id = new[] { "burn", "slow" },
    childAbilities_id = new[] { "spark" },
    spawnBuilding_id = "tower",
};
ProtoOutput output = new ProtoOutput();
fireball.Write(output);
byte[] bytes = output.ToArray();

AbilityTemplate read = new AbilityTemplate();
// The config passed here becomes the root of read and of every item read beneath it. Reading stops
// where the data ends, which the reader takes as header 0.
new ProtoInput(bytes, config).ReadObject(read);
// bytes.Length counts only the encoded fields, because no closing header 0 is written at the top
// level.
Console.WriteLine($"{read.id}: {bytes.Length} bytes, cooldown {read.cooldown}");
Console.WriteLine($"effects: {string.Join(", ", read.effects.Select(effect => effect.id))}");
Console.WriteLine($"childAbilities: {string.Join(", ", read.childAbilities.Select(ability => ability.id))}");
Console.WriteLine($"spawnBuilding: {read.spawnBuilding.id}");
Console.WriteLine($"feedbackGroup: {read.feedbackGroup.id}");
