using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Base of BuildingTemplate and CombinerLevelTemplate, whose base block travels nested under
  /// key 2. None of its fields are used yet, so the block is empty.
  /// </summary>
  public class EntityTemplate: RakshaItem 
  {
    public EntityTemplate() : base() {}

    public EntityTemplate(RakshaRoot root) : base(root)
    {
    }
  }
}
