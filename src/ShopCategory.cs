using raksha;

namespace com.torvinex.wolf.config 
{
  /// <summary>
  /// Record that the config records name by id and resolve through GameConfig.GetShopCategoryById.
  /// </summary>
  public class ShopCategory: RakshaItem 
  {
    public string id = string.Empty;
  }
}
