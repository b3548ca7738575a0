/*
 * Holds all the settings of one ability. These include targeting, timing, ranges, tags, stats,
 * damage, visual and sound hooks, and the ids of related records such as effects, projectiles,
 * child abilities, troops, buildings and combiners. ReadKey maps each numeric key of the raksha
 * binary format to one field, turning stored uints back into enums and stored objects back into
 * their classes, and skips keys it does not know. Write emits the same keys but leaves out scalar
 * and id fields that equal their initial values, so a later read restores them from the
 * initializers. The JsonIgnore properties turn each stored id into the referenced object through
 * the GameConfig database.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    /// Defines a flyweight used to perform a magic event against a target.  When placed in the Abilities list on a TroopTemplate or SpellTemplate, the AbilityTemplate is cast based on how it is targeted.
    public class AbilityTemplate : raksha.RakshaItem
    {
        /// <summary>
        /// Cached results of the JsonIgnore properties below. Each starts null and is filled from
        /// the field of the same name ending in _id.
        /// </summary>
        protected TroopAnimationTemplate _abilityAnimation = null;

        protected UnityAsset _castOverlay = null;

        protected EffectTemplate[] _effects = null;

        protected ProjectileTemplate[] _spawnProjectiles = null;

        protected AbilityTemplate[] _childAbilities = null;

        protected FeedbackGroup _feedbackGroup = null;

        protected AssetPoolConfig _castOverlayPool = null;

        protected UnityAsset _deployTechniqueVFX = null;

        protected UnityAsset _deployArrowVFX = null;

        protected UnityAsset _spawnTechniqueVFX = null;

        protected EffectTemplate[] _spawnedTroopEffects = null;

        protected TroopAnimationTemplate _deathAnimation = null;

        protected BeamTemplate _beamTemplate = null;

        protected TroopTemplate[] _spawnTroops = null;

        protected BuildingTemplate _spawnBuilding = null;

        protected CombinerLevelTemplate _spawnCombiner = null;
        
        /// <summary>
        /// Written every time as key 1, even when empty, unlike the other strings handled in Write.
        /// </summary>
        public string id = string.Empty;

        /// <summary>
        /// 1 is the default both here and in Write, and the comparison is exact. A chance of 0.999
        /// is stored, while 1.0 is left out and read back from this initializer.
        /// </summary>
        [DefaultValue(1f)]
        public float chance = 1;

        /// <summary>
        /// Each element is stored on the wire as a uint; see the conversions in ReadKey case 3 and
        /// in Write.
        /// </summary>
        public AbilityTargets[] targets = new AbilityTargets[0];

        [DefaultValue(0f)]
        public float castTime = 0;

        [DefaultValue(0f)]
        public float postCastTime = 0;

        [DefaultValue(0f)]
        public float cooldown = 0;

        /// <summary>
        /// Null means no range is set. Write skips null ranges, and ReadKey leaves them null when
        /// keys 7 or 8 are absent.
        /// </summary>
        [DefaultValue(null)]
        public FloatRange range;

        [DefaultValue(null)]
        public FloatRange areaRange;

        [DefaultValue(0L)]
        public uint maxTargets;

        public string[] preferences = new string[0];

        /// <summary>
        /// Stored like targets, as uints under key 10.
        /// </summary>
        public AbilityTag[] tags = new AbilityTag[0];

        public EntityStat[] stats = new EntityStat[0];

        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

        [DefaultValue("")]
        public string resistibleType = string.Empty;

        [DefaultValue("")]
        public string abilityAnimation_id = string.Empty;

        [DefaultValue("")]
        public string soundKey = string.Empty;

        [DefaultValue("")]
        public string castOverlay_id = string.Empty;

        public string[] targetableFlags = new string[0];

        [DefaultValue(false)]
        public bool requiresLineOfSight;

        public string[] nonTargetableFlags = new string[0];

        public float[] castTimes = new float[0];

        public float[] postCastTimes = new float[0];

        [DefaultValue(0f)]
        public float damagedTargetBias = 0;

        [DefaultValue(false)]
        public bool reevaluateTarget;

        [DefaultValue(1f)]
        public float chanceToChoose = 1;

        [DefaultValue(1f)]
        public float shakeMultiplier = 1;

        /// <summary>
        /// This field has no initializer, unlike vfxNode, so it holds the enum's zero value until
        /// key 30 is read.
        /// </summary>
        [DefaultValue(PostCastRetargetStrategy.NoRetarget)]
        public PostCastRetargetStrategy postCastRetarget;
        
        [DefaultValue(null)]
        public DamageInfo damage;

        public string[] effects_id = new string[0];

        public string[] spawnProjectiles_id = new string[0];

        [DefaultValue(0f)]
        public float spawnDistance = 0;

        public string[] childAbilities_id = new string[0];

        [DefaultValue(0f)]
        public float projectileHeight = 0;

        /// <summary>
        /// Write omits "default", so an omitted key reads back as "default".
        /// </summary>
        [DefaultValue("default")]
        public string feedbackGroup_id = "default";

        [DefaultValue("")]
        public string castOverlayPool_id = string.Empty;

        [DefaultValue(0f)]
        public float spawnLateralDistance = 0;

        [DefaultValue(0f)]
        public float animationSpeed = 0;

        [DefaultValue("")]
        public string deployTechniqueVFX_id = string.Empty;

        [DefaultValue("")]
        public string deployVFXColor = string.Empty;

        [DefaultValue("")]
        public string deployArrowVFX_id = string.Empty;

        [DefaultValue("")]
        public string spawnTechniqueVFX_id = string.Empty;

        [DefaultValue(false)]
        public bool spawnVFXTracksDeployDir;

        [DefaultValue(TroopOnTroopAttackType.AtkNone)]
        public TroopOnTroopAttackType troopAttackType;

        public string[] spawnedTroopEffects_id = new string[0];

        [DefaultValue(false)]
        public bool spawnSpecial;

        [DefaultValue(0f)]
        public float takeTurnsTimer = 0;

        [DefaultValue(false)]
        public bool castOverlayAtCaster;

        [DefaultValue("")]
        public string deathAnimation_id = string.Empty;

        [DefaultValue("")]
        public string beamTemplate_id = string.Empty;

        [DefaultValue("")]
        public string animatorParameterPrefix = string.Empty;

        [DefaultValue(0f)]
        public float outerMaxRange = 0;

        public string[] spawnTroops_id = new string[0];

        [DefaultValue(false)]
        public bool animatesOncePerSequence = false;

        [DefaultValue(ScreenShakeScale.NoScreenShake)]
        public ScreenShakeScale screenShake;

        [DefaultValue("")]
        public string targetDeathAnimationParameter = string.Empty;

        [DefaultValue(VFXNodeType.NoType)]
        public VFXNodeType vfxNode = VFXNodeType.NoType;

        [DefaultValue("")]
        public string spawnBuilding_id = string.Empty;

        [DefaultValue("")]
        public string spawnCombiner_id = string.Empty;

        public AbilityTemplate() { }
        public AbilityTemplate(RakshaRoot root) : base(root) { }
        
        #region Properties

        /// <summary>
        /// This lookup runs again whenever _IsPropertyDirty returns true for the cached template
        /// and abilityAnimation_id. Every single-object property in this region follows the same
        /// pattern with its own lookup method.
        /// </summary>
        [JsonIgnore]
        public TroopAnimationTemplate abilityAnimation { get { if(_IsPropertyDirty(_abilityAnimation, abilityAnimation_id)) { _abilityAnimation = base.GetDb<GameConfig>().GetTroopAnimationById(abilityAnimation_id); } return _abilityAnimation; } }

        [JsonIgnore]
        public UnityAsset castOverlay { get { if(_IsPropertyDirty(_castOverlay, castOverlay_id)) { _castOverlay = base.GetDb<GameConfig>().GetUnityAssetById(castOverlay_id); } return _castOverlay; } }

        /// <summary>
        /// Array properties test only for null, so the first lookup is kept even if effects_id is
        /// replaced later. The same holds for spawnProjectiles, childAbilities, spawnedTroopEffects
        /// and spawnTroops.
        /// </summary>
        [JsonIgnore]
        public EffectTemplate[] effects { get { if(_effects == null) { _effects = base.GetDb<GameConfig>().GetEffectsList(effects_id); } return _effects; } }

        [JsonIgnore]
        public ProjectileTemplate[] spawnProjectiles { get { if(_spawnProjectiles == null) { _spawnProjectiles = base.GetDb<GameConfig>().GetProjectilesList(spawnProjectiles_id); } return _spawnProjectiles; } }

        /// <summary>
        /// Resolves to further AbilityTemplate instances from the same database, so abilities can
        /// nest. The lookup happens on first read of the property, not during ReadKey.
        /// </summary>
        [JsonIgnore]
        public AbilityTemplate[] childAbilities { get { if(_childAbilities == null) { _childAbilities = base.GetDb<GameConfig>().GetAbilitiesList(childAbilities_id); } return _childAbilities; } }

        /// <summary>
        /// With no key 107 in the input, the id is "default", so this looks up that group rather
        /// than an empty id.
        /// </summary>
        [JsonIgnore]
        public FeedbackGroup feedbackGroup { get { if(_IsPropertyDirty(_feedbackGroup, feedbackGroup_id)) { _feedbackGroup = base.GetDb<GameConfig>().GetFeedbackGroupById(feedbackGroup_id); } return _feedbackGroup; } }

        /// <summary>
        /// This uses GetPoolById rather than the UnityAsset lookup that castOverlay uses.
        /// </summary>
        [JsonIgnore]
        public AssetPoolConfig castOverlayPool { get { if(_IsPropertyDirty(_castOverlayPool, castOverlayPool_id)) { _castOverlayPool = base.GetDb<GameConfig>().GetPoolById(castOverlayPool_id); } return _castOverlayPool; } }

        [JsonIgnore]
        public UnityAsset deployTechniqueVFX { get { if(_IsPropertyDirty(_deployTechniqueVFX, deployTechniqueVFX_id)) { _deployTechniqueVFX = base.GetDb<GameConfig>().GetUnityAssetById(deployTechniqueVFX_id); } return _deployTechniqueVFX; } }

        [JsonIgnore]
        public UnityAsset deployArrowVFX { get { if(_IsPropertyDirty(_deployArrowVFX, deployArrowVFX_id)) { _deployArrowVFX = base.GetDb<GameConfig>().GetUnityAssetById(deployArrowVFX_id); } return _deployArrowVFX; } }

        [JsonIgnore]
        public UnityAsset spawnTechniqueVFX { get { if(_IsPropertyDirty(_spawnTechniqueVFX, spawnTechniqueVFX_id)) { _spawnTechniqueVFX = base.GetDb<GameConfig>().GetUnityAssetById(spawnTechniqueVFX_id); } return _spawnTechniqueVFX; } }

        [JsonIgnore]
        public EffectTemplate[] spawnedTroopEffects { get { if(_spawnedTroopEffects == null) { _spawnedTroopEffects = base.GetDb<GameConfig>().GetEffectsList(spawnedTroopEffects_id); } return _spawnedTroopEffects; } }

        [JsonIgnore]
        public TroopAnimationTemplate deathAnimation { get { if(_IsPropertyDirty(_deathAnimation, deathAnimation_id)) { _deathAnimation = base.GetDb<GameConfig>().GetTroopAnimationById(deathAnimation_id); } return _deathAnimation; } }

        [JsonIgnore]
        public BeamTemplate beamTemplate { get { if(_IsPropertyDirty(_beamTemplate, beamTemplate_id)) { _beamTemplate = base.GetDb<GameConfig>().GetBeamTemplateById(beamTemplate_id); } return _beamTemplate; } }

        [JsonIgnore]
        public TroopTemplate[] spawnTroops { get { if(_spawnTroops == null) { _spawnTroops = base.GetDb<GameConfig>().GetTroopsList(spawnTroops_id); } return _spawnTroops; } }

        [JsonIgnore]
        public BuildingTemplate spawnBuilding { get { if(_IsPropertyDirty(_spawnBuilding, spawnBuilding_id)) { _spawnBuilding = base.GetDb<GameConfig>().GetBuildingById(spawnBuilding_id); } return _spawnBuilding; } }

        [JsonIgnore]
        public CombinerLevelTemplate spawnCombiner { get { if(_IsPropertyDirty(_spawnCombiner, spawnCombiner_id)) { _spawnCombiner = base.GetDb<GameConfig>().GetCombinerLevelTemplateById(spawnCombiner_id); } return _spawnCombiner; } }

        #endregion

        /// <summary>
        /// Each call assigns the one field tied to _key. Fields whose keys never appear keep their
        /// initializer values, which is what lets Write leave defaults out.
        /// </summary>
        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    chance = _input.ReadFloat();
                    break;
                case 3:
                    // The uints are cast to AbilityTargets one by one. C# enum casts do not check
                    // the value, so a number with no named member is kept as is. The loop runs
                    // backward but gives the same result as a forward one, since each index is
                    // copied to the same index.
                    uint[] storedTargets = _input.ReadUints();
                    targets = new AbilityTargets[storedTargets.Length];
                    for (int i = targets.Length - 1; i >= 0; --i)
                    {
                        targets[i] = (AbilityTargets)storedTargets[i];
                    }
                    break;
                case 4:
                    castTime = _input.ReadFloat();
                    break;
                case 5:
                    postCastTime = _input.ReadFloat();
                    break;
                case 6:
                    cooldown = _input.ReadFloat();
                    break;
                case 7:
                    range = (FloatRange)_input.ReadObject(typeof(FloatRange));
                    break;
                case 8:
                    areaRange = (FloatRange)_input.ReadObject(typeof(FloatRange));
                    break;
                case 9:
                    preferences = _input.ReadStrings();
                    break;
                case 10:
                    // Uses the same uint-to-enum conversion as key 3, here for AbilityTag.
                    uint[] storedTags = _input.ReadUints();
                    tags = new AbilityTag[storedTags.Length];
                    for (int i = tags.Length - 1; i >= 0; --i)
                    {
                        tags[i] = (AbilityTag)storedTags[i];
                    }
                    break;
                case 11:
                    // Reads a whole list of nested EntityStat objects from this single key.
                    stats = (EntityStat[])_input.ReadObjects(typeof(EntityStat));
                    break;
                case 12:
                    extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
                    break;
                case 13:
                    resistibleType = _input.ReadString();
                    break;
                case 14:
                    maxTargets = _input.ReadUint();
                    break;
                // Keys 16 to 18 have no case and fall through to Skip.
                case 15:
                    abilityAnimation_id = _input.ReadString();
                    break;
                case 19:
                    soundKey = _input.ReadString();
                    break;
                case 20:
                    castOverlay_id = _input.ReadString();
                    break;
                case 21:
                    targetableFlags = _input.ReadStrings();
                    break;
                case 22:
                    requiresLineOfSight = _input.ReadBool();
                    break;
                case 23:
                    nonTargetableFlags = _input.ReadStrings();
                    break;
                case 24:
                    castTimes = _input.ReadFloats();
                    break;
                case 25:
                    postCastTimes = _input.ReadFloats();
                    break;
                case 26:
                    damagedTargetBias = _input.ReadFloat();
                    break;
                case 27:
                    reevaluateTarget = _input.ReadBool();
                    break;
                case 28:
                    chanceToChoose = _input.ReadFloat();
                    break;
                case 29:
                    shakeMultiplier = _input.ReadFloat();
                    break;
                case 30:
                    // Enum values are stored as uints, so this cast accepts any number, as with
                    // targets.
                    postCastRetarget = (PostCastRetargetStrategy)_input.ReadUint();
                    break;
                // Key 102 has no case below, so it is skipped like any unknown key.
                case 100:
                    damage = (DamageInfo)_input.ReadObject(typeof(DamageInfo));
                    break;
                case 101:
                    effects_id = _input.ReadStrings();
                    break;
                case 103:
                    spawnProjectiles_id = _input.ReadStrings();
                    break;
                case 104:
                    spawnDistance = _input.ReadFloat();
                    break;
                case 105:
                    childAbilities_id = _input.ReadStrings();
                    break;
                case 106:
                    projectileHeight = _input.ReadFloat();
                    break;
                case 107:
                    feedbackGroup_id = _input.ReadString();
                    break;
                case 108:
                    castOverlayPool_id = _input.ReadString();
                    break;
                case 109:
                    spawnLateralDistance = _input.ReadFloat();
                    break;
                case 110:
                    animationSpeed = _input.ReadFloat();
                    break;
                case 111:
                    deployTechniqueVFX_id = _input.ReadString();
                    break;
                case 112:
                    deployVFXColor = _input.ReadString();
                    break;
                case 113:
                    deployArrowVFX_id = _input.ReadString();
                    break;
                case 114:
                    spawnTechniqueVFX_id = _input.ReadString();
                    break;
                case 115:
                    spawnVFXTracksDeployDir = _input.ReadBool();
                    break;
                case 116:
                    spawnedTroopEffects_id = _input.ReadStrings();
                    break;
                case 117:
                    // As with key 30, any stored uint becomes a TroopOnTroopAttackType without a
                    // range check.
                    troopAttackType = (TroopOnTroopAttackType)_input.ReadUint();
                    break;
                case 118:
                    spawnSpecial = _input.ReadBool();
                    break;
                case 119:
                    takeTurnsTimer = _input.ReadFloat();
                    break;
                case 120:
                    castOverlayAtCaster = _input.ReadBool();
                    break;
                case 121:
                    deathAnimation_id = _input.ReadString();
                    break;
                case 122:
                    beamTemplate_id = _input.ReadString();
                    break;
                case 123:
                    animatorParameterPrefix = _input.ReadString();
                    break;
                case 124:
                    outerMaxRange = _input.ReadFloat();
                    break;
                case 125:
                    spawnTroops_id = _input.ReadStrings();
                    break;
                case 126:
                    animatesOncePerSequence = _input.ReadBool();
                    break;
                case 127:
                    screenShake = (ScreenShakeScale)_input.ReadUint();
                    break;
                case 128:
                    targetDeathAnimationParameter = _input.ReadString();
                    break;
                case 129:
                    // If key 129 is missing, vfxNode keeps the explicit NoType initializer, which
                    // matches the value Write leaves out.
                    vfxNode = (VFXNodeType)_input.ReadUint();
                    break;
                case 130:
                    spawnBuilding_id = _input.ReadString();
                    break;
                case 131:
                    spawnCombiner_id = _input.ReadString();
                    break;
                // Unknown keys go to Skip, so input holding extra keys can still be read.
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Keys here match those in ReadKey. Fields are written only when they differ from their
        /// initial values, except id and the string and float arrays, which are written every time.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output)
        {
            _output.Write(1, id);

            if (chance != 1)
            {
                _output.Write(2, chance);
            }

            // Each element goes out as its own key-3 entry. A null or empty array writes nothing,
            // and ReadKey then leaves targets as the empty initializer.
            if (targets != null && targets.Length > 0)
            {
                for (int i_targets = 0, l_targets = targets.Length; i_targets < l_targets; ++i_targets)
                {
                    _output.Write(3, (uint)targets[i_targets]);
                }
            }

            if (castTime != 0)
            {
                _output.Write(4, castTime);
            }

            if (postCastTime != 0)
            {
                _output.Write(5, postCastTime);
            }

            if (cooldown != 0)
            {
                _output.Write(6, cooldown);
            }

            if (range != null)
            {
                _output.Write(7, range);
            }

            if (areaRange != null)
            {
                _output.Write(8, areaRange);
            }

            // There is no null or length check here, so the preferences array reaches
            // ProtoOutput.Write unchanged. The same applies to keys 21, 23, 24, 25, 101, 103, 105,
            // 116 and 125.
            _output.Write(9, preferences);

            if (tags != null && tags.Length > 0)
            {
                for (int i_tags = 0, l_tags = tags.Length; i_tags < l_tags; ++i_tags)
                {
                    _output.Write(10, (uint)tags[i_tags]);
                }
            }

            // An empty but non-null array passes this check and is written. Only null is skipped,
            // and ReadKey then keeps the empty initializer.
            if (stats != null)
            {
                _output.Write(11, stats);
            }

            if (extensions != null)
            {
                _output.Write(12, extensions);
            }

            // IsNullOrEmpty treats null and empty alike, so both read back as string.Empty. Every
            // optional string below uses the same rule.
            if (string.IsNullOrEmpty(resistibleType) == false)
            {
                _output.Write(13, resistibleType);
            }

            if (maxTargets != 0)
            {
                _output.Write(14, maxTargets);
            }

            if (string.IsNullOrEmpty(abilityAnimation_id) == false)
            {
                _output.Write(15, abilityAnimation_id);
            }

            if (string.IsNullOrEmpty(soundKey) == false)
            {
                _output.Write(19, soundKey);
            }

            if (string.IsNullOrEmpty(castOverlay_id) == false)
            {
                _output.Write(20, castOverlay_id);
            }

            _output.Write(21, targetableFlags);

            if (requiresLineOfSight != false)
            {
                _output.Write(22, requiresLineOfSight);
            }

            _output.Write(23, nonTargetableFlags);

            _output.Write(24, castTimes);

            _output.Write(25, postCastTimes);

            if (damagedTargetBias != 0)
            {
                _output.Write(26, damagedTargetBias);
            }

            if (reevaluateTarget != false)
            {
                _output.Write(27, reevaluateTarget);
            }

            // Compared with 1 exactly, as chance is above and shakeMultiplier is below.
            if (chanceToChoose != 1)
            {
                _output.Write(28, chanceToChoose);
            }

            if (shakeMultiplier != 1)
            {
                _output.Write(29, shakeMultiplier);
            }

            // Enums are compared with their named default and written as uint, the form ReadKey
            // casts back.
            if (postCastRetarget != PostCastRetargetStrategy.NoRetarget)
            {
                _output.Write(30, (uint)postCastRetarget);
            }

            if (damage != null)
            {
                _output.Write(100, damage);
            }

            _output.Write(101, effects_id);

            _output.Write(103, spawnProjectiles_id);

            if (spawnDistance != 0)
            {
                _output.Write(104, spawnDistance);
            }

            _output.Write(105, childAbilities_id);

            if (projectileHeight != 0)
            {
                _output.Write(106, projectileHeight);
            }

            // This is a plain string comparison. An empty feedbackGroup_id is therefore written,
            // and it reads back as empty, not "default".
            if (feedbackGroup_id != "default")
            {
                _output.Write(107, feedbackGroup_id);
            }

            if (string.IsNullOrEmpty(castOverlayPool_id) == false)
            {
                _output.Write(108, castOverlayPool_id);
            }

            if (spawnLateralDistance != 0)
            {
                _output.Write(109, spawnLateralDistance);
            }

            if (animationSpeed != 0)
            {
                _output.Write(110, animationSpeed);
            }

            if (string.IsNullOrEmpty(deployTechniqueVFX_id) == false)
            {
                _output.Write(111, deployTechniqueVFX_id);
            }

            if (string.IsNullOrEmpty(deployVFXColor) == false)
            {
                _output.Write(112, deployVFXColor);
            }

            if (string.IsNullOrEmpty(deployArrowVFX_id) == false)
            {
                _output.Write(113, deployArrowVFX_id);
            }

            if (string.IsNullOrEmpty(spawnTechniqueVFX_id) == false)
            {
                _output.Write(114, spawnTechniqueVFX_id);
            }

            if (spawnVFXTracksDeployDir != false)
            {
                _output.Write(115, spawnVFXTracksDeployDir);
            }

            _output.Write(116, spawnedTroopEffects_id);

            // Same rule as postCastRetarget: the named default AtkNone is left out and any other
            // value is written as a uint.
            if (troopAttackType != TroopOnTroopAttackType.AtkNone)
            {
                _output.Write(117, (uint)troopAttackType);
            }

            if (spawnSpecial != false)
            {
                _output.Write(118, spawnSpecial);
            }

            if (takeTurnsTimer != 0)
            {
                _output.Write(119, takeTurnsTimer);
            }

            if (castOverlayAtCaster != false)
            {
                _output.Write(120, castOverlayAtCaster);
            }

            if (string.IsNullOrEmpty(deathAnimation_id) == false)
            {
                _output.Write(121, deathAnimation_id);
            }

            if (string.IsNullOrEmpty(beamTemplate_id) == false)
            {
                _output.Write(122, beamTemplate_id);
            }

            if (string.IsNullOrEmpty(animatorParameterPrefix) == false)
            {
                _output.Write(123, animatorParameterPrefix);
            }

            if (outerMaxRange != 0)
            {
                _output.Write(124, outerMaxRange);
            }

            _output.Write(125, spawnTroops_id);

            if (animatesOncePerSequence != false)
            {
                _output.Write(126, animatesOncePerSequence);
            }

            if (screenShake != ScreenShakeScale.NoScreenShake)
            {
                _output.Write(127, (uint)screenShake);
            }

            if (string.IsNullOrEmpty(targetDeathAnimationParameter) == false)
            {
                _output.Write(128, targetDeathAnimationParameter);
            }

            // NoType is also the explicit initializer, so leaving it out still reads back as
            // NoType.
            if (vfxNode != VFXNodeType.NoType)
            {
                _output.Write(129, (uint)vfxNode);
            }

            if (string.IsNullOrEmpty(spawnBuilding_id) == false)
            {
                _output.Write(130, spawnBuilding_id);
            }

            // This is the last key. Higher keys found on input are skipped by ReadKey.
            if (string.IsNullOrEmpty(spawnCombiner_id) == false)
            {
                _output.Write(131, spawnCombiner_id);
            }
        }
    }
}
