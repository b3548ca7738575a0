using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetVfxSetTemplateById.
  /// </summary>
  public class VFXSetTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
