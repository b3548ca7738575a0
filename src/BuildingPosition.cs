/*
 * Stores a float x/y position and the id of an upgrade path, reads and writes them under tags 2, 3
 * and 4, and resolves the id to a BuildingUpgradePath through GameConfig when the upgradePath
 * property is read.
 */
using System.ComponentModel;
using System.Linq;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config 
{
  public class BuildingPosition: RakshaItem 
  {
    public BuildingPosition() : base() {}

    public BuildingPosition(RakshaRoot root) : base(root)
    {
    }

    [DefaultValue(0f)]
    public float x;
    [DefaultValue(0f)]
    public float y;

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
          this.x = _input.ReadFloat();
          break;
        case 3:
          this.y = _input.ReadFloat();
          break;
        case 4:
          this.upgradePath_id = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output)
    {
      // Zero coordinates are not written, and an absent tag leaves the field at 0. A position of
      // (0, 5) is therefore stored as tag 3 alone and reads back as (0, 5).
      if (this.x != 0)
        _output.Write(2, this.x);
      if (this.y != 0)
        _output.Write(3, this.y);
      if (!string.IsNullOrEmpty(this.upgradePath_id))
        _output.Write(4, this.upgradePath_id);
    }
  }
}
