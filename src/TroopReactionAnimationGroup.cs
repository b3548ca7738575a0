using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetTroopReactionAnimationGroupById.
  /// </summary>
  public class TroopReactionAnimationGroup: RakshaItem 
  {
    public string id = string.Empty;
  }
}
