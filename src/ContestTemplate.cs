using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetContestById.
  /// </summary>
  public class ContestTemplate: RakshaItem 
  {
    public string id = string.Empty;
  }
}
