using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetTroopIdentitiesList.
  /// </summary>
  public class TroopIdentityTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
