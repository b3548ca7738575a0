/*
 * Holds four long values, an int charge count and three strings, and maps each to a fixed tag in
 * the ProtoInput/ProtoOutput stream. The numeric fields go through the Z variants on both sides:
 * ReadLongZ or ReadIntZ in ReadKey and WriteZ in Write. Each field is written only when it is
 * non-zero or non-empty, and the field initializers supply the same zero or empty value when a tag
 * is absent.
 */
using System.ComponentModel;
using System.Linq;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config 
{
  public class BuildingState: RakshaItem 
  {
    public BuildingState() : base() {}

    public BuildingState(RakshaRoot root) : base(root)
    {
    }

    [DefaultValue(0L)]
    public long upgradeStartTime;
    [DefaultValue(0L)]
    public long lastHarvestTime;
    [DefaultValue(0L)]
    public long boostExpiry;
    [DefaultValue(0)]
    public int charges;
    [DefaultValue(0L)]
    public long chargedTime;
    [DefaultValue("")]
    public string upgradeTargetId = string.Empty;

    [DefaultValue("")]
    public string campaignAssignedTroopId = string.Empty;
    [DefaultValue("")]
    public string variant = string.Empty;

    protected override void ReadKey(int _key, ProtoInput _input)
    {
      // Tags 3, 5, 6, 11 and 12 have no field here, so they fall to Skip with any other unlisted
      // tag. A field's tag number must be the same in ReadKey and Write for stored data to load
      // back into the same field.
      switch (_key)
      {
        case 1:
          this.upgradeTargetId = _input.ReadString();
          break;
        case 2:
          this.upgradeStartTime = _input.ReadLongZ();
          break;
        case 4:
          this.lastHarvestTime = _input.ReadLongZ();
          break;
        case 7:
          this.boostExpiry = _input.ReadLongZ();
          break;
        case 8:
          this.charges = _input.ReadIntZ();
          break;
        case 9:
          this.chargedTime = _input.ReadLongZ();
          break;
        case 10:
          this.campaignAssignedTroopId = _input.ReadString();
          break;
        case 13:
          this.variant = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output)
    {
      if (!string.IsNullOrEmpty(this.upgradeTargetId))
        _output.Write(1, this.upgradeTargetId);
      if (this.upgradeStartTime != 0L)
        _output.WriteZ(2, this.upgradeStartTime);
      if (this.lastHarvestTime != 0L)
        _output.WriteZ(4, this.lastHarvestTime);
      if (this.boostExpiry != 0L)
        _output.WriteZ(7, this.boostExpiry);
      // A charge count of 0 is omitted and reads back as 0 because the field starts at 0. A
      // negative count such as -2 is non-zero, so it is written through WriteZ like any other
      // value.
      if (this.charges != 0)
        _output.WriteZ(8, this.charges);
      if (this.chargedTime != 0L)
        _output.WriteZ(9, this.chargedTime);
      if (!string.IsNullOrEmpty(this.campaignAssignedTroopId))
        _output.Write(10, this.campaignAssignedTroopId);
      if (!string.IsNullOrEmpty(this.variant))
        _output.Write(13, this.variant);
    }
  }
}
