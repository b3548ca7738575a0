using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetScalingSpriteById.
  /// </summary>
  public class ScalingSprite: RakshaItem 
  {
    public string id = string.Empty;
  }
}
