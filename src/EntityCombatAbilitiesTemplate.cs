using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetEntityCombatAbilitiesTemplateById.
  /// </summary>
  public class EntityCombatAbilitiesTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
