using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetTroopAnimationById.
  /// </summary>
  public class TroopAnimationTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
