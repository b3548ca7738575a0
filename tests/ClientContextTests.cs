/*
 * Round-trips three client context records. Two carry only strings or enum values; the shop
 * context resolves its category id against the config.
 */
using com.torvinex.wolf.config;
using Xunit;

public class ClientContextTests
{
    [Fact]
    public void ContextsStoreLoadAndResolve()
    {
        GameConfig config = new GameConfig { shopCategories = new[] { new ShopCategory { id = "gems" } } };

        DialogTypeContext dialog = Stored.RoundTrip(new DialogTypeContext { dialogClass = "RewardDialog", content = "chest" }, config);
        Assert.Equal("RewardDialog", dialog.dialogClass);
        Assert.Equal("chest", dialog.content);

        // The enum values are plain numeric casts, so the check only needs them to come back
        // unchanged.
        InBattleContext battle = Stored.RoundTrip(new InBattleContext { inBattleStage = (BattleDirectorStage)3, draggingDeploy = (BattleDraggingState)1 }, config);
        Assert.Equal((BattleDirectorStage)3, battle.inBattleStage);
        Assert.Equal((BattleDraggingState)1, battle.draggingDeploy);

        InShopContext shop = Stored.RoundTrip(new InShopContext { inShopCategory_id = "gems" }, config);
        Assert.Same(config.shopCategories[0], shop.inShopCategory);
    }
}
