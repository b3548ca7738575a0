using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetTroopsList.
  /// </summary>
  public class TroopTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
