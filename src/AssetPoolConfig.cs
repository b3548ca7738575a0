using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetPoolById.
  /// </summary>
  public class AssetPoolConfig: RakshaItem 
  {
    public string id = string.Empty;
  }
}
