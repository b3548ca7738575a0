using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetBuildingFxById.
  /// </summary>
  public class BuildingFxGroup: RakshaItem 
  {
    public string id = string.Empty;
  }
}
