using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetEntityCommonTemplateById.
  /// </summary>
  public class EntityCommonTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
