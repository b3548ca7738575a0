using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetRequirementById.
  /// </summary>
  public class RequirementTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
