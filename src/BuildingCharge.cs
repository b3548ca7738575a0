using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Element of BuildingTemplate.charges (key 21). No subtype is known yet, so ReadAndCreate makes
  /// this type; none of its fields are used yet.
  /// </summary>
  public class BuildingCharge: RakshaItem, DerivedRakshaItem 
  {
    public static BuildingCharge ReadAndCreate(ProtoInput _input)
    {
      BuildingCharge _derived = new BuildingCharge();
      _input.ReadObject(_derived);
      return _derived;
    }
  }
}
