using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetShuttleTemplatesList.
  /// </summary>
  public class ShuttleTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
