/*
 * Holds an id, a BuildingType, two prefab asset ids and an array of string key/value extensions,
 * and moves them to and from the tagged ProtoInput/ProtoOutput stream. ReadKey is called once per
 * incoming tag and stores only the matching field. Write emits only fields that differ from their
 * start values, so a tag missing on read leaves the field initializer's value in place. The two
 * prefab properties turn the stored ids into UnityAsset objects through the GameConfig database
 * and keep each result in a private field.
 */
using System.ComponentModel;
using System.Linq;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config 
{
  public class BuildingInfoTemplate: RakshaItem 
  {
    public BuildingInfoTemplate() : base() 
    {
      this.extensions = new StringKeyStringValuePair[]{};
    }

    public BuildingInfoTemplate(RakshaRoot root) : base(root)
    {
    }

    [DefaultValue(global::com.torvinex.wolf.config.BuildingType.UndefinedBuildingType)]
    public global::com.torvinex.wolf.config.BuildingType type;
    [DefaultValue("")]
    public string id = string.Empty;

    [DefaultValue("")]
    public string infoPrefab_id = string.Empty;
    private UnityAsset _infoPrefab;
    [DefaultValue("")]
    public string upgradedPrefab_id = string.Empty;
    private UnityAsset _upgradedPrefab;
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};

    [JsonIgnore()]
    public UnityAsset infoPrefab 
    {
      get 
      {
        // GameConfig is asked only when _IsPropertyDirty returns true for the cached asset and the
        // current id string; otherwise the cached _infoPrefab is returned unchanged.
        if (this._IsPropertyDirty(this._infoPrefab, this.infoPrefab_id))
          this._infoPrefab = this.GetDb<GameConfig>().GetUnityAssetById(this.infoPrefab_id);
        return this._infoPrefab;
      }
    }

    [JsonIgnore()]
    public UnityAsset upgradedPrefab 
    {
      get 
      {
        if (this._IsPropertyDirty(this._upgradedPrefab, this.upgradedPrefab_id))
          this._upgradedPrefab = this.GetDb<GameConfig>().GetUnityAssetById(this.upgradedPrefab_id);
        return this._upgradedPrefab;
      }
    }

    protected override void ReadKey(int _key, ProtoInput _input)
    {
      switch (_key)
      {
        case 1:
          this.id = _input.ReadString();
          break;
        case 2:
          this.type = (BuildingType)_input.ReadUint();
          break;
        case 3:
          this.infoPrefab_id = _input.ReadString();
          break;
        case 4:
          this.upgradedPrefab_id = _input.ReadString();
          break;
        case 100:
          // An incoming tag 100 replaces the whole extensions array rather than appending to it,
          // so if the tag appears twice the later array wins.
          this.extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
          break;
        // Unlisted tags go to Skip, so their data is read past and discarded.
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output)
    {
      if (!string.IsNullOrEmpty(this.id))
        _output.Write(1, this.id);
      // UndefinedBuildingType is both the field's start value and the value left out here, so an
      // absent tag 2 reads back as UndefinedBuildingType.
      if (this.type != global::com.torvinex.wolf.config.BuildingType.UndefinedBuildingType)
        _output.Write(2, (uint)this.type);
      if (!string.IsNullOrEmpty(this.infoPrefab_id))
        _output.Write(3, this.infoPrefab_id);
      if (!string.IsNullOrEmpty(this.upgradedPrefab_id))
        _output.Write(4, this.upgradedPrefab_id);
      if (this.extensions != null)
        _output.Write(100, this.extensions);
    }
  }
}
