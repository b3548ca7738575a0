using raksha;

namespace com.torvinex.wolf.communication 
{
  /// <summary>
  /// Base of the client contexts; each subtype keeps its own fields in a nested block under its
  /// key.
  /// </summary>
  public class ClientContext: RakshaItem 
  {
    public ClientContext() : base() {}

    public ClientContext(RakshaRoot root) : base(root)
    {
    }
  }
}
