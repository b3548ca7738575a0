/*
 * Extends EntityTemplate with building data: sizes, production and storage numbers, builder
 * counts, rendering values, nested charges, rewards and variants, plus string ids that point at
 * other GameConfig entries. Each *_id string is turned into its object by a JsonIgnore property
 * that asks GameConfig and caches the result in a private field. In the serialized form, tag 1
 * holds the id, tag 2 holds the EntityTemplate fields as a nested entry of this same object, and
 * the other tags hold this class's own fields. The private _wbase flag sends that nested entry to
 * the base class on both sides.
 */
using System.ComponentModel;
using System.Linq;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config 
{
  public class BuildingTemplate: EntityTemplate 
  {
    /// <summary>
    /// Field initializers run for both constructors, so these assignments give the same empty
    /// arrays and 1f values the initializers already set.
    /// </summary>
    public BuildingTemplate() : base()
    {
      this.charges = new BuildingCharge[]{};
      this.shakeFactor = 1f;
      this.providesShuttles_id = new string[]{};
      this.uiImage_id = string.Empty;
      this.renderScale = 1f;
      this.factionPrefab = new FactionPrefab[]{};
      this.variants = new EntityVariantTemplate[]{};
      this.extensions = new StringKeyStringValuePair[]{};
    }

    public BuildingTemplate(RakshaRoot root) : base(root)
    {
    }

    /// <summary>
    /// Unlike the other strings, id has no DefaultValue attribute, and Write emits tag 1 for it
    /// even when it is empty.
    /// </summary>
    public string id = string.Empty;
    [DefaultValue(0)]
    public int defensiveValue;
    [DefaultValue(0)]
    public int width;
    [DefaultValue(0)]
    public int height;
    [DefaultValue(0)]
    public int resourceStorageAmount;
    [DefaultValue(0)]
    public int mana;

    [DefaultValue("")]
    public string shopCategory_id = string.Empty;
    private ShopCategory _shopCategory;

    [DefaultValue("")]
    public string uiImage_id = string.Empty;
    private ScalingSprite _uiImage;
    [DefaultValue(ResourceType.NA)]
    public ResourceType productionResource;
    [DefaultValue(0f)]
    public float productionResourcePerSec;
    [DefaultValue(0)]
    public int productionResourceCap;
    [DefaultValue(0f)]
    public float turningSpeed;
    [DefaultValue(0f)]
    public float defensivePower;
    /// <summary>
    /// requiresBuilder starts at 1, which is the value Write skips for tag 18. A value of 1 is
    /// therefore stored with no tag and read back as 1, while 2 is written and read back as 2.
    /// </summary>
    [DefaultValue(1)]
    public uint requiresBuilder = 1u;
    [DefaultValue(0)]
    public uint providesBuilder;

    /// <summary>
    /// The fxGroup default is "default", which Write skips, so an absent tag 20 reads back as
    /// "default".
    /// </summary>
    [DefaultValue("default")]
    public string fxGroup_id = "default";
    private BuildingFxGroup _fxGroup;
    /// <summary>
    /// Array fields such as charges are written whenever they are non-null, including when they are
    /// empty. An incoming tag replaces the whole array.
    /// </summary>
    public BuildingCharge[] charges = new BuildingCharge[]{};
    [DefaultValue(global::com.torvinex.wolf.config.BuildingType.UndefinedBuildingType)]
    public global::com.torvinex.wolf.config.BuildingType type;
    [DefaultValue("")]
    public string resourcePrefab_id = string.Empty;
    private UnityAsset _resourcePrefab;
    [DefaultValue(0)]
    public int xpReward;
    public BaseReward[] upgradeRewards = new BaseReward[]{};
    [DefaultValue(1f)]
    public float shakeFactor = 1f; 

    [DefaultValue("")]
    public string baseplate_id = string.Empty;
    private BuildingBaseplate _baseplate;
    [DefaultValue(0)]
    public int extraStoneCap;
    [DefaultValue(ResourceType.NA)]
    public ResourceType resourceStorageType;
    /// <summary>
    /// Tag 28 is written for this array on every Write, with no null or empty check.
    /// </summary>
    public string[] providesShuttles_id = new string[]{};
    /// <summary>
    /// The providesShuttles getter fills this from providesShuttles_id, then keeps it while it is
    /// non-null.
    /// </summary>
    private ShuttleTemplate[] _providesShuttles;
    [DefaultValue(1f)]
    public float renderScale = 1f;
    [DefaultValue(0f)]
    public float randomRotationFactor;
    [DefaultValue(0)]
    public int bonusStartMana;

    [DefaultValue("")]
    public string buildingUpgradePath_id = string.Empty;
    private BuildingUpgradePath _buildingUpgradePath;
    [DefaultValue("")]
    public string combatAbilities_id = string.Empty;
    private EntityCombatAbilitiesTemplate _combatAbilities;
    [DefaultValue("")]
    public string requirement_id = string.Empty;
    private RequirementTemplate _requirement;
    [DefaultValue(false)]
    public bool walkableOnCanvas;
    /// <summary>
    /// A null combinerActivation means no tag 50 is written, and it stays null when tag 50 is
    /// absent on read.
    /// </summary>
    [DefaultValue(null)]
    public CombinerActivationTemplate combinerActivation;
    public FactionPrefab[] factionPrefab = new FactionPrefab[]{};
    public EntityVariantTemplate[] variants = new EntityVariantTemplate[]{};
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};

    [JsonIgnore()]
    public ShopCategory shopCategory 
    {
      get 
      {
        // As with the other id-backed properties, GameConfig is asked only when _IsPropertyDirty
        // returns true for the cached object and the current id string.
        if (this._IsPropertyDirty(this._shopCategory, this.shopCategory_id))
          this._shopCategory = this.GetDb<GameConfig>().GetShopCategoryById(this.shopCategory_id);
        return this._shopCategory;
      }
    }

    [JsonIgnore()]
    public ScalingSprite uiImage 
    {
      get 
      {
        if (this._IsPropertyDirty(this._uiImage, this.uiImage_id))
          this._uiImage = this.GetDb<GameConfig>().GetScalingSpriteById(this.uiImage_id);
        return this._uiImage;
      }
    }

    [JsonIgnore()]
    public BuildingFxGroup fxGroup 
    {
      get 
      {
        // If no tag 20 was read, the id passed to GetBuildingFxById is "default" rather than an
        // empty string.
        if (this._IsPropertyDirty(this._fxGroup, this.fxGroup_id))
          this._fxGroup = this.GetDb<GameConfig>().GetBuildingFxById(this.fxGroup_id);
        return this._fxGroup;
      }
    }

    [JsonIgnore()]
    public UnityAsset resourcePrefab 
    {
      get 
      {
        if (this._IsPropertyDirty(this._resourcePrefab, this.resourcePrefab_id))
          this._resourcePrefab = this.GetDb<GameConfig>().GetUnityAssetById(this.resourcePrefab_id);
        return this._resourcePrefab;
      }
    }

    [JsonIgnore()]
    public BuildingBaseplate baseplate 
    {
      get 
      {
        if (this._IsPropertyDirty(this._baseplate, this.baseplate_id))
          this._baseplate = this.GetDb<GameConfig>().GetBuildingBaseplateById(this.baseplate_id);
        return this._baseplate;
      }
    }

    [JsonIgnore()]
    public ShuttleTemplate[] providesShuttles 
    {
      get 
      {
        // Unlike the other properties, this cache is checked only for null. A later change to
        // providesShuttles_id is not reflected until _providesShuttles is set back to null.
        if (this._providesShuttles == null)
          this._providesShuttles = this.GetDb<GameConfig>().GetShuttleTemplatesList(this.providesShuttles_id);
        return this._providesShuttles;
      }
    }

    [JsonIgnore()]
    public BuildingUpgradePath buildingUpgradePath 
    {
      get 
      {
        if (this._IsPropertyDirty(this._buildingUpgradePath, this.buildingUpgradePath_id))
          this._buildingUpgradePath = this.GetDb<GameConfig>().GetBuildingUpgradePathById(this.buildingUpgradePath_id);
        return this._buildingUpgradePath;
      }
    }

    [JsonIgnore()]
    public EntityCombatAbilitiesTemplate combatAbilities 
    {
      get 
      {
        if (this._IsPropertyDirty(this._combatAbilities, this.combatAbilities_id))
          this._combatAbilities = this.GetDb<GameConfig>().GetEntityCombatAbilitiesTemplateById(this.combatAbilities_id);
        return this._combatAbilities;
      }
    }

    [JsonIgnore()]
    public RequirementTemplate requirement 
    {
      get 
      {
        if (this._IsPropertyDirty(this._requirement, this.requirement_id))
          this._requirement = this.GetDb<GameConfig>().GetRequirementById(this.requirement_id);
        return this._requirement;
      }
    }

    /// <summary>
    /// This is true only while the nested tag 2 entry is being read or written. While it is set,
    /// ReadKey and Write hand off to EntityTemplate instead of handling this class's tags.
    /// </summary>
    private bool _wbase;

    protected override void ReadKey(int _key, ProtoInput _input)
    {
      // Inside the nested read started at tag 2, every key belongs to EntityTemplate. Each one
      // goes to base.ReadKey, even if its number also appears in the switch below.
      if (this._wbase)
      {
        base.ReadKey(_key, _input);
        return;
      }
      switch (_key)
      {
        case 1:
          this.id = _input.ReadString();
          break;
        case 2:
          // ReadObject(this) reads the nested entry into this same instance rather than a new one.
          // The flag set before the call sends those keys to base.ReadKey, and clearing it
          // afterwards lets the outer keys that follow reach this switch again.
          this._wbase = true;
          _input.ReadObject(this);
          this._wbase = false;
          break;
        case 3:
          // Int fields use ReadIntZ here and WriteZ in Write. The uint and enum fields at tags 11,
          // 18, 19, 22 and 30 use ReadUint here and plain Write. Each read/write pair has to stay
          // matched for values to round-trip.
          this.defensiveValue = _input.ReadIntZ();
          break;
        case 4:
          this.width = _input.ReadIntZ();
          break;
        case 5:
          this.height = _input.ReadIntZ();
          break;
        case 6:
          this.resourceStorageAmount = _input.ReadIntZ();
          break;
        case 7:
          this.mana = _input.ReadIntZ();
          break;
        case 8:
          this.shopCategory_id = _input.ReadString();
          break;
        case 9:
          this.uiImage_id = _input.ReadString();
          break;
        case 11:
          this.productionResource = (ResourceType)_input.ReadUint();
          break;
        case 12:
          this.productionResourcePerSec = _input.ReadFloat();
          break;
        case 13:
          this.productionResourceCap = _input.ReadIntZ();
          break;
        case 16:
          this.turningSpeed = _input.ReadFloat();
          break;
        case 17:
          this.defensivePower = _input.ReadFloat();
          break;
        case 18:
          this.requiresBuilder = _input.ReadUint();
          break;
        case 19:
          this.providesBuilder = _input.ReadUint();
          break;
        case 20:
          this.fxGroup_id = _input.ReadString();
          break;
        case 21:
          // Charges and upgrade rewards are read with their own ReadAndCreate callbacks. The other
          // object arrays here pass only the element type.
          this.charges = (BuildingCharge[])_input.ReadObjects(typeof(BuildingCharge), BuildingCharge.ReadAndCreate);
          break;
        case 22:
          this.type = (BuildingType)_input.ReadUint();
          break;
        case 23:
          this.resourcePrefab_id = _input.ReadString();
          break;
        case 24:
          this.xpReward = _input.ReadIntZ();
          break;
        case 25:
          this.upgradeRewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
          break;
        case 26:
          this.shakeFactor = _input.ReadFloat();
          break;
        case 27:
          this.baseplate_id = _input.ReadString();
          break;
        case 28:
          this.providesShuttles_id = _input.ReadStrings();
          break;
        case 29:
          this.extraStoneCap = _input.ReadIntZ();
          break;
        case 30:
          this.resourceStorageType = (ResourceType)_input.ReadUint();
          break;
        case 40:
          this.renderScale = _input.ReadFloat();
          break;
        case 41:
          this.randomRotationFactor = _input.ReadFloat();
          break;
        case 42:
          this.bonusStartMana = _input.ReadIntZ();
          break;
        case 43:
          this.buildingUpgradePath_id = _input.ReadString();
          break;
        case 44:
          this.combatAbilities_id = _input.ReadString();
          break;
        case 45:
          this.requirement_id = _input.ReadString();
          break;
        case 46:
          this.factionPrefab = (FactionPrefab[])_input.ReadObjects(typeof(FactionPrefab));
          break;
        case 47:
          this.variants = (EntityVariantTemplate[])_input.ReadObjects(typeof(EntityVariantTemplate));
          break;
        case 49:
          this.walkableOnCanvas = _input.ReadBool();
          break;
        case 50:
          this.combinerActivation = (CombinerActivationTemplate)_input.ReadObject(typeof(CombinerActivationTemplate));
          break;
        case 100:
          this.extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output)
    {
      // This branch is taken while _wbase is set during the tag 2 write, and it produces only the
      // EntityTemplate fields.
      if (this._wbase)
      {
        base.Write(_output);
        return;
      }
      // Tag 1 is always written, even for an empty id, and it comes before the nested base entry.
      _output.Write(1, this.id);
      // With the flag set, a Write call that reaches this object through _output.Write(2, this)
      // takes the base.Write branch above. Resetting it afterwards lets the rest of this method
      // write tags 3 onward.
      this._wbase = true;
      _output.Write(2, this);
      this._wbase = false;
      if (this.defensiveValue != 0)
        _output.WriteZ(3, this.defensiveValue);
      if (this.width != 0)
        _output.WriteZ(4, this.width);
      if (this.height != 0)
        _output.WriteZ(5, this.height);
      if (this.resourceStorageAmount != 0)
        _output.WriteZ(6, this.resourceStorageAmount);
      if (this.mana != 0)
        _output.WriteZ(7, this.mana);
      if (!string.IsNullOrEmpty(this.shopCategory_id))
        _output.Write(8, this.shopCategory_id);
      if (!string.IsNullOrEmpty(this.uiImage_id))
        _output.Write(9, this.uiImage_id);
      if (this.productionResource != global::com.torvinex.wolf.config.ResourceType.NA)
        _output.Write(11, (uint)this.productionResource);
      if (this.productionResourcePerSec != 0)
        _output.Write(12, this.productionResourcePerSec);
      if (this.productionResourceCap != 0)
        _output.WriteZ(13, this.productionResourceCap);
      if (this.turningSpeed != 0)
        _output.Write(16, this.turningSpeed);
      if (this.defensivePower != 0)
        _output.Write(17, this.defensivePower);
      if (this.requiresBuilder != 1u)
        _output.Write(18, this.requiresBuilder);
      if (this.providesBuilder != 0)
        _output.Write(19, this.providesBuilder);
      // fxGroup_id is compared with "default" rather than with an empty string. An empty id is
      // therefore written as tag 20 and reads back empty instead of "default".
      if (this.fxGroup_id != "default")
        _output.Write(20, this.fxGroup_id);
      if (this.charges != null)
        _output.Write(21, this.charges);
      if (this.type != global::com.torvinex.wolf.config.BuildingType.UndefinedBuildingType)
        _output.Write(22, (uint)this.type);
      if (!string.IsNullOrEmpty(this.resourcePrefab_id))
        _output.Write(23, this.resourcePrefab_id);
      if (this.xpReward != 0)
        _output.WriteZ(24, this.xpReward);
      if (this.upgradeRewards != null)
        _output.Write(25, this.upgradeRewards);
      // shakeFactor and renderScale skip 1f, their start value. For example, a shakeFactor of 1.5
      // is written at tag 26, while 1.0 is left out and restored by the initializer on read.
      if (this.shakeFactor != 1f)
        _output.Write(26, this.shakeFactor);
      if (!string.IsNullOrEmpty(this.baseplate_id))
        _output.Write(27, this.baseplate_id);
      _output.Write(28, this.providesShuttles_id);
      if (this.extraStoneCap != 0)
        _output.WriteZ(29, this.extraStoneCap);
      if (this.resourceStorageType != global::com.torvinex.wolf.config.ResourceType.NA)
        _output.Write(30, (uint)this.resourceStorageType);
      if (this.renderScale != 1f)
        _output.Write(40, this.renderScale);
      if (this.randomRotationFactor != 0)
        _output.Write(41, this.randomRotationFactor);
      if (this.bonusStartMana != 0)
        _output.WriteZ(42, this.bonusStartMana);
      if (!string.IsNullOrEmpty(this.buildingUpgradePath_id))
        _output.Write(43, this.buildingUpgradePath_id);
      if (!string.IsNullOrEmpty(this.combatAbilities_id))
        _output.Write(44, this.combatAbilities_id);
      if (!string.IsNullOrEmpty(this.requirement_id))
        _output.Write(45, this.requirement_id);
      if (this.factionPrefab != null)
        _output.Write(46, this.factionPrefab);
      if (this.variants != null)
        _output.Write(47, this.variants);
      // Only true is written, because false is the start value an absent tag 49 leaves in place.
      if (this.walkableOnCanvas)
        _output.Write(49, this.walkableOnCanvas);
      if (this.combinerActivation != null)
        _output.Write(50, this.combinerActivation);
      if (this.extensions != null)
        _output.Write(100, this.extensions);
    }
  }
}
