/*
 * Holds an upgrade path's id, an int array indexed per castle level, a name and description, a
 * sort key, an optional FloatRange, three 3D portrait values, a sound name, an
 * EntityCommonTemplate id and extensions, and serializes them under tags 1 to 11 and 100. The
 * entityCommon property resolves entityCommon_id through GameConfig and caches the object. Write
 * skips values equal to each field's start value, so a tag missing on read leaves that same value
 * in place.
 */
using System.ComponentModel;
using System.Linq;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config 
{
  public class BuildingUpgradePath: RakshaItem 
  {
    public BuildingUpgradePath() : base() 
    {
      this.extensions = new StringKeyStringValuePair[]{};
    }

    public BuildingUpgradePath(RakshaRoot root) : base(root)
    {
    }

    [DefaultValue("")]
    public string id = string.Empty;
    /// <summary>
    /// maximumPerCastleLevel is written with WriteZ at tag 2 on every Write, even when empty. On
    /// read, ReadIntsZ replaces the whole array.
    /// </summary>
    public int[] maximumPerCastleLevel = new int[]{};
    [DefaultValue("")]
    public string name = string.Empty;
    [DefaultValue("")]
    public string description = string.Empty;
    [DefaultValue(0)]
    public int sortOrder;
    /// <summary>
    /// baseDamageStat is null unless tag 6 is read, and Write omits tag 6 while it is null.
    /// </summary>
    [DefaultValue(null)]
    public FloatRange baseDamageStat;
    /// <summary>
    /// The portrait scale starts at 1f, while rotation and vertical offset start at 0f. Write skips
    /// exactly these values.
    /// </summary>
    [DefaultValue(1f)]
    public float ui3DPortraitScale = 1f;
    [DefaultValue(0f)]
    public float ui3DPortraitRotation;
    [DefaultValue(0f)]
    public float ui3DPortraitVerticalOffset;
    [DefaultValue("")]
    public string onUpgradeSound = string.Empty;
    [DefaultValue("")]
    public string entityCommon_id = string.Empty;
    private EntityCommonTemplate _entityCommon;
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};

    [JsonIgnore()]
    public EntityCommonTemplate entityCommon 
    {
      get 
      {
        // GameConfig is asked only when _IsPropertyDirty returns true for the cached object and
        // the current entityCommon_id; otherwise the cached _entityCommon is returned.
        if (this._IsPropertyDirty(this._entityCommon, this.entityCommon_id))
          this._entityCommon = this.GetDb<GameConfig>().GetEntityCommonTemplateById(this.entityCommon_id);
        return this._entityCommon;
      }
    }

    protected override void ReadKey(int _key, ProtoInput _input)
    {
      // Tag numbers do not follow declaration order. For example, ui3DPortraitRotation and
      // ui3DPortraitVerticalOffset use tags 10 and 11, although onUpgradeSound, declared after
      // them, uses tag 8.
      switch (_key)
      {
        case 1:
          this.id = _input.ReadString();
          break;
        case 2:
          this.maximumPerCastleLevel = _input.ReadIntsZ();
          break;
        case 3:
          this.name = _input.ReadString();
          break;
        case 4:
          this.description = _input.ReadString();
          break;
        case 5:
          this.sortOrder = _input.ReadIntZ();
          break;
        case 6:
          this.baseDamageStat = (FloatRange)_input.ReadObject(typeof(FloatRange));
          break;
        case 7:
          this.ui3DPortraitScale = _input.ReadFloat();
          break;
        case 8:
          this.onUpgradeSound = _input.ReadString();
          break;
        case 9:
          this.entityCommon_id = _input.ReadString();
          break;
        case 10:
          this.ui3DPortraitRotation = _input.ReadFloat();
          break;
        case 11:
          this.ui3DPortraitVerticalOffset = _input.ReadFloat();
          break;
        case 100:
          this.extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
          break;
        // Unlisted tags are passed to Skip, so their data is read past without changing any field.
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output)
    {
      if (!string.IsNullOrEmpty(this.id))
        _output.Write(1, this.id);
      _output.WriteZ(2, this.maximumPerCastleLevel);
      // name and description are compared with string.Empty rather than checked with
      // IsNullOrEmpty, so only the exact empty string is skipped.
      if (this.name != string.Empty)
        _output.Write(3, this.name);
      if (this.description != string.Empty)
        _output.Write(4, this.description);
      if (this.sortOrder != 0)
        _output.WriteZ(5, this.sortOrder);
      if (this.baseDamageStat != null)
        _output.Write(6, this.baseDamageStat);
      // ui3DPortraitScale starts at 1f and Write skips 1f. A scale of 0.8 is stored at tag 7,
      // while 1.0 is omitted and reads back as 1.0 from the initializer.
      if (this.ui3DPortraitScale != 1f)
        _output.Write(7, this.ui3DPortraitScale);
      if (!string.IsNullOrEmpty(this.onUpgradeSound))
        _output.Write(8, this.onUpgradeSound);
      if (!string.IsNullOrEmpty(this.entityCommon_id))
        _output.Write(9, this.entityCommon_id);
      if (this.ui3DPortraitRotation != 0)
        _output.Write(10, this.ui3DPortraitRotation);
      if (this.ui3DPortraitVerticalOffset != 0)
        _output.Write(11, this.ui3DPortraitVerticalOffset);
      // extensions is written whenever it is non-null, including an empty array, and tag 100 on
      // read replaces it whole.
      if (this.extensions != null)
        _output.Write(100, this.extensions);
    }
  }
}
