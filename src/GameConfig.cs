/*
 * Keeps one array per kind of record and answers id lookups by scanning those arrays. Each single
 * lookup runs Array.Find, a linear scan from index 0 that compares ids with ordinal,
 * case-sensitive string equality. Each list lookup maps every id of its argument through that scan
 * with Array.ConvertAll. The arrays start empty, so on a config the caller has not filled, every
 * single lookup returns null rather than throwing. Records read through a ProtoInput built with
 * this config get it as their root, and nothing here indexes or caches.
 */
using System;
using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Root of the config records: holds the records they name by id, filled by the caller, and
  /// resolves their ids. A single lookup returns the first record with that id, or null; a list
  /// lookup returns one entry an id, in order.
  /// </summary>
  public class GameConfig: RakshaRoot 
  {
    /// <summary>
    /// If any of these arrays is set to null, its lookup throws ArgumentNullException from
    /// Array.Find. A null element throws NullReferenceException once the scan reaches it, since the
    /// predicate reads item.id.
    /// </summary>
    public AbilityTemplate[] abilities = new AbilityTemplate[0];
    public UnityAsset[] unityAssets = new UnityAsset[0];
    public TroopAnimationTemplate[] troopAnimations = new TroopAnimationTemplate[0];
    public EffectTemplate[] effects = new EffectTemplate[0];
    public ProjectileTemplate[] projectiles = new ProjectileTemplate[0];
    public FeedbackGroup[] feedbackGroups = new FeedbackGroup[0];
    public AssetPoolConfig[] pools = new AssetPoolConfig[0];
    public BeamTemplate[] beamTemplates = new BeamTemplate[0];
    public TroopTemplate[] troops = new TroopTemplate[0];
    /// <summary>
    /// Ids are not checked for uniqueness. With two records of id "tower", GetBuildingById returns
    /// the one at the lower index, and the other is never found by id.
    /// </summary>
    public BuildingTemplate[] buildings = new BuildingTemplate[0];
    public CombinerLevelTemplate[] combinerLevelTemplates = new CombinerLevelTemplate[0];
    public BuildingUpgradePath[] buildingUpgradePaths = new BuildingUpgradePath[0];
    public ShopCategory[] shopCategories = new ShopCategory[0];
    public ScalingSprite[] scalingSprites = new ScalingSprite[0];
    public BuildingFxGroup[] buildingFxGroups = new BuildingFxGroup[0];
    public BuildingBaseplate[] buildingBaseplates = new BuildingBaseplate[0];
    public ShuttleTemplate[] shuttleTemplates = new ShuttleTemplate[0];
    public EntityCombatAbilitiesTemplate[] entityCombatAbilitiesTemplates = new EntityCombatAbilitiesTemplate[0];
    public RequirementTemplate[] requirements = new RequirementTemplate[0];
    public EntityCommonTemplate[] entityCommonTemplates = new EntityCommonTemplate[0];
    public FactionConfig[] factionConfigs = new FactionConfig[0];
    public TroopIdentityTemplate[] troopIdentities = new TroopIdentityTemplate[0];
    public TroopView[] troopViews = new TroopView[0];
    public FormChangeTemplate[] formChanges = new FormChangeTemplate[0];
    public CombinerIdentity[] combinerIdentities = new CombinerIdentity[0];
    public VFXSetTemplate[] vfxSetTemplates = new VFXSetTemplate[0];
    public TroopReactionAnimationGroup[] troopReactionAnimationGroups = new TroopReactionAnimationGroup[0];
    public TechniqueTemplate[] techniques = new TechniqueTemplate[0];
    public ContestTemplate[] contests = new ContestTemplate[0];

    /// <summary>
    /// Matching is exact: "Spark" does not find a record whose id is "spark", and leading or
    /// trailing spaces count.
    /// </summary>
    public AbilityTemplate GetAbilityById(string id) { return Array.Find(this.abilities, item => item.id == id); }
    /// <summary>
    /// Unlike the other list lookups, this one goes through GetAbilityById, so ids match by the
    /// same rule, and the result always has the length of ids. For ids ["spark", "none"] with only
    /// "spark" among abilities, it returns [spark, null]. A null ids array makes Array.ConvertAll
    /// throw ArgumentNullException.
    /// </summary>
    public AbilityTemplate[] GetAbilitiesList(string[] ids) { return Array.ConvertAll(ids, this.GetAbilityById); }
    public UnityAsset GetUnityAssetById(string id) { return Array.Find(this.unityAssets, item => item.id == id); }
    public TroopAnimationTemplate GetTroopAnimationById(string id) { return Array.Find(this.troopAnimations, item => item.id == id); }
    /// <summary>
    /// A missing id leaves a null entry in its place rather than shortening the result. With
    /// effects [burn, slow], ids ["slow", "x", "slow"] give [slow, null, slow], holding the same
    /// instance twice. An empty ids array gives an empty result.
    /// </summary>
    public EffectTemplate[] GetEffectsList(string[] ids) { return Array.ConvertAll(ids, id => Array.Find(this.effects, item => item.id == id)); }
    public ProjectileTemplate[] GetProjectilesList(string[] ids) { return Array.ConvertAll(ids, id => Array.Find(this.projectiles, item => item.id == id)); }
    public FeedbackGroup GetFeedbackGroupById(string id) { return Array.Find(this.feedbackGroups, item => item.id == id); }
    /// <summary>
    /// Several lookup names differ from the field they scan (this one reads pools,
    /// GetBuildingFxById reads buildingFxGroups), so search by field name when renaming either.
    /// </summary>
    public AssetPoolConfig GetPoolById(string id) { return Array.Find(this.pools, item => item.id == id); }
    public BeamTemplate GetBeamTemplateById(string id) { return Array.Find(this.beamTemplates, item => item.id == id); }
    public TroopTemplate[] GetTroopsList(string[] ids) { return Array.ConvertAll(ids, id => Array.Find(this.troops, item => item.id == id)); }
    public BuildingTemplate GetBuildingById(string id) { return Array.Find(this.buildings, item => item.id == id); }
    public CombinerLevelTemplate GetCombinerLevelTemplateById(string id) { return Array.Find(this.combinerLevelTemplates, item => item.id == id); }
    public BuildingUpgradePath GetBuildingUpgradePathById(string id) { return Array.Find(this.buildingUpgradePaths, item => item.id == id); }
    public ShopCategory GetShopCategoryById(string id) { return Array.Find(this.shopCategories, item => item.id == id); }
    public ScalingSprite GetScalingSpriteById(string id) { return Array.Find(this.scalingSprites, item => item.id == id); }
    public BuildingFxGroup GetBuildingFxById(string id) { return Array.Find(this.buildingFxGroups, item => item.id == id); }
    public BuildingBaseplate GetBuildingBaseplateById(string id) { return Array.Find(this.buildingBaseplates, item => item.id == id); }
    /// <summary>
    /// Each id that misses costs a full scan, so n ids over m shuttle templates take up to n times
    /// m comparisons.
    /// </summary>
    public ShuttleTemplate[] GetShuttleTemplatesList(string[] ids) { return Array.ConvertAll(ids, id => Array.Find(this.shuttleTemplates, item => item.id == id)); }
    public EntityCombatAbilitiesTemplate GetEntityCombatAbilitiesTemplateById(string id) { return Array.Find(this.entityCombatAbilitiesTemplates, item => item.id == id); }
    public RequirementTemplate GetRequirementById(string id) { return Array.Find(this.requirements, item => item.id == id); }
    public EntityCommonTemplate GetEntityCommonTemplateById(string id) { return Array.Find(this.entityCommonTemplates, item => item.id == id); }
    public FactionConfig GetFactionConfigById(string id) { return Array.Find(this.factionConfigs, item => item.id == id); }
    public TroopIdentityTemplate[] GetTroopIdentitiesList(string[] ids) { return Array.ConvertAll(ids, id => Array.Find(this.troopIdentities, item => item.id == id)); }
    public TroopView GetTroopViewById(string id) { return Array.Find(this.troopViews, item => item.id == id); }
    public FormChangeTemplate GetFormChangeById(string id) { return Array.Find(this.formChanges, item => item.id == id); }
    public CombinerIdentity GetCombinerIdentityById(string id) { return Array.Find(this.combinerIdentities, item => item.id == id); }
    public VFXSetTemplate GetVfxSetTemplateById(string id) { return Array.Find(this.vfxSetTemplates, item => item.id == id); }
    public TroopReactionAnimationGroup GetTroopReactionAnimationGroupById(string id) { return Array.Find(this.troopReactionAnimationGroups, item => item.id == id); }
    public TechniqueTemplate[] GetTechniquesList(string[] ids) { return Array.ConvertAll(ids, id => Array.Find(this.techniques, item => item.id == id)); }
    public ContestTemplate GetContestById(string id) { return Array.Find(this.contests, item => item.id == id); }
  }
}
