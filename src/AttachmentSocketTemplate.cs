using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record nested in the config records; none of its fields are used yet, so it reads back
  /// empty.
  /// </summary>
  public class AttachmentSocketTemplate: RakshaItem 
  {
  }
}
