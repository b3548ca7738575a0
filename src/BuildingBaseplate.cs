using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetBuildingBaseplateById.
  /// </summary>
  public class BuildingBaseplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
