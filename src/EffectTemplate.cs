using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetEffectsList.
  /// </summary>
  public class EffectTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
