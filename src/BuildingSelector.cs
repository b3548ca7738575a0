/*
 * Holds a level range, a tag string, two BooleanOrDontCare flags and an upgrade path id, and
 * serializes them under tags 2 to 6. The upgradePath property resolves the id through GameConfig
 * and caches the object. ReadKey fills fields tag by tag, and Write emits only non-default ones,
 * so a selector with every field at its start value writes nothing at all.
 */
using System.ComponentModel;
using System.Linq;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config 
{
  public class BuildingSelector: RakshaItem 
  {
    public BuildingSelector() : base() {}

    public BuildingSelector(RakshaRoot root) : base(root)
    {
    }

    [DefaultValue(null)]
    public IntRange levelRange;
    [DefaultValue("")]
    public string tag = string.Empty;

    [DefaultValue(global::com.torvinex.wolf.config.BooleanOrDontCare.False)]
    public global::com.torvinex.wolf.config.BooleanOrDontCare underConstruction;
    [DefaultValue(global::com.torvinex.wolf.config.BooleanOrDontCare.False)]
    public global::com.torvinex.wolf.config.BooleanOrDontCare readyToFinish;

    [DefaultValue("")]
    public string upgradePath_id = string.Empty;
    private BuildingUpgradePath _upgradePath;

    [JsonIgnore()]
    public BuildingUpgradePath upgradePath 
    {
      get 
      {
        if (this._IsPropertyDirty(this._upgradePath, this.upgradePath_id))
          this._upgradePath = this.GetDb<GameConfig>().GetBuildingUpgradePathById(this.upgradePath_id);
        return this._upgradePath;
      }
    }

    protected override void ReadKey(int _key, ProtoInput _input)
    {
      switch (_key)
      {
        case 2:
          // levelRange stays null when tag 2 is absent, and Write omits it when null, so a null
          // range round-trips as null.
          this.levelRange = (IntRange)_input.ReadObject(typeof(IntRange));
          break;
        case 3:
          this.underConstruction = (BooleanOrDontCare)_input.ReadUint();
          break;
        case 4:
          this.tag = _input.ReadString();
          break;
        case 5:
          this.readyToFinish = (BooleanOrDontCare)_input.ReadUint();
          break;
        case 6:
          this.upgradePath_id = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output)
    {
      if (this.levelRange != null)
        _output.Write(2, this.levelRange);
      // False is both the start value and the value Write skips for both flags. Any other value is
      // written as its uint number and cast straight back to BooleanOrDontCare on read.
      if (this.underConstruction != global::com.torvinex.wolf.config.BooleanOrDontCare.False)
        _output.Write(3, (uint)this.underConstruction);
      if (!string.IsNullOrEmpty(this.tag))
        _output.Write(4, this.tag);
      if (this.readyToFinish != global::com.torvinex.wolf.config.BooleanOrDontCare.False)
        _output.Write(5, (uint)this.readyToFinish);
      // An empty upgradePath_id is not written and reads back as the empty initializer value.
      if (!string.IsNullOrEmpty(this.upgradePath_id))
        _output.Write(6, this.upgradePath_id);
    }
  }
}
