using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetFeedbackGroupById.
  /// </summary>
  public class FeedbackGroup: RakshaItem 
  {
    public string id = string.Empty;
  }
}
