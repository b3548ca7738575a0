using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetFactionConfigById.
  /// </summary>
  public class FactionConfig: RakshaItem 
  {
    public string id = string.Empty;
  }
}
