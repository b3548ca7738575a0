using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetTechniquesList.
  /// </summary>
  public class TechniqueTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
