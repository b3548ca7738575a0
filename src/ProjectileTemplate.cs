using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetProjectilesList.
  /// </summary>
  public class ProjectileTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
