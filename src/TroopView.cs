using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetTroopViewById.
  /// </summary>
  public class TroopView: RakshaItem 
  {
    public string id = string.Empty;
  }
}
