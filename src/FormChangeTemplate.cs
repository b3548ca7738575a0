using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetFormChangeById.
  /// </summary>
  public class FormChangeTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
