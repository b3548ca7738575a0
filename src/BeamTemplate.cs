using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetBeamTemplateById.
  /// </summary>
  public class BeamTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
