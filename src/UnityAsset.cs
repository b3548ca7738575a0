using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetUnityAssetById.
  /// </summary>
  public class UnityAsset: RakshaItem 
  {
    public string id = string.Empty;
  }
}
