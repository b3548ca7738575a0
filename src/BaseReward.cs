using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Element of BuildingTemplate.upgradeRewards (key 25). No subtype is known yet, so
  /// ReadAndCreate makes this type; none of its fields are used yet.
  /// </summary>
  public class BaseReward: RakshaItem, DerivedRakshaItem 
  {
    public static BaseReward ReadAndCreate(ProtoInput _input)
    {
      BaseReward _derived = new BaseReward();
      _input.ReadObject(_derived);
      return _derived;
    }
  }
}
