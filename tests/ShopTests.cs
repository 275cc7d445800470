/*
 * Walks the shop's decor list through its buttons and checks score, saved keys, colours and the
 * decor on the shop face. Browsing writes SELECTED_DECOR, buying spends score through ScoreManager
 * and sets ACTIVE_DECOR, and choosing switches among owned decors. Reloading the scene keeps
 * PlayerPrefs, so the choice and ownership are expected back. A purchase is expected to check the
 * score again at click time, not when the button colour was set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest
{
    static ShopManager Shop => ShopManager.Instance;

    static Transform ShopFace => Program.Named("ShopFace").GetComponentInChildren<DecorableFace>().transform;

    [Fact]
    public void BrowsesBuysAndChoosesADecorThatDecoratesTheFacesAndIsReadBackAtTheNextStart()
    {
        ScoreManager.AddScore(999);
        Click("shop");
        // Three decors, with the empty one first; only the selected one is shown.
        Assert.Equal(3, Shop.decorContainer.childCount);
        Assert.Equal("EmptyDecor", Shop.decorContainer.GetChild(0).name);
        Assert.True(Shop.decorContainer.GetChild(0).gameObject.activeSelf);
        Assert.False(Shop.decorContainer.GetChild(1).gameObject.activeSelf);

        Click("next");
        // Next moves to index 1, priced at 100. With 999 points the buy button takes the can-buy
        // colour.
        Assert.Equal(1, PlayerPrefs.GetInt(Vars.SELECTED_DECOR));
        Assert.Equal("100", Shop.priceDecorText.text);
        Assert.Equal(Shop.canBuyColorButton, Shop.buyDecorButton.GetComponent<Image>().color);
        Click("buy");
        // 999 - 100 = 899. Buying also makes decor 1 active and puts it on the shop face.
        Assert.Equal(899, PlayerPrefs.GetInt(Vars.PLAYER_SCORE));
        Assert.Equal(1, PlayerPrefs.GetInt(Vars.ACTIVE_DECOR));
        Assert.Equal(new[] { "buy" }, Played("SoundManager"));
        Assert.Equal("StarsOnGui(Clone)", ShopFace.GetChild(0).GetChild(0).name);

        Click("prev");
        // Choosing the empty decor at index 0 sets ACTIVE_DECOR to 0 and strips the face.
        Click("choose");
        Assert.Equal(0, PlayerPrefs.GetInt(Vars.ACTIVE_DECOR));
        Assert.Equal(0, ShopFace.childCount);
        Click("next");
        Click("choose");
        Assert.Equal(1, PlayerPrefs.GetInt(Vars.ACTIVE_DECOR));
        Assert.Equal("StarsOnGui(Clone)", ShopFace.GetChild(0).GetChild(0).name);

        // Loads anew without clearing PlayerPrefs, as a restart would.
        LoadScene();
        Assert.Equal("StarsOnGui(Clone)", ShopFace.GetChild(0).GetChild(0).name);
        Click("shop");
        // The shop reopens on saved index 1, and enabledObject shows that decor as owned.
        Assert.True(Shop.decorContainer.GetChild(1).gameObject.activeSelf);
        Assert.True(Shop.enabledObject.activeSelf);
    }

    [Fact]
    public void AShortScoreBuysNothingAndBrowsingStopsAtBothEnds()
    {
        ScoreManager.AddScore(50);
        Click("shop");
        // At index 0 the previous button is hidden.
        Assert.False(Shop.prevButton.activeSelf);
        Click("next");
        Assert.Equal(Shop.canNotBuyColorButton, Shop.buyDecorButton.GetComponent<Image>().color);
        Click("buy");
        // 50 is below the price of 100, so nothing is spent or owned.
        Assert.Equal(50, PlayerPrefs.GetInt(Vars.PLAYER_SCORE));
        Assert.False(Shop.enabledObject.activeSelf);

        // From index 1, two steps stop at the last index, 2. Three steps back stop at 0.
        Shop.NextDecor();
        Shop.NextDecor();
        Assert.Equal(2, PlayerPrefs.GetInt(Vars.SELECTED_DECOR));
        Assert.False(Shop.nextButton.activeSelf);
        Shop.PrevDecor();
        Shop.PrevDecor();
        Shop.PrevDecor();
        Assert.Equal(0, PlayerPrefs.GetInt(Vars.SELECTED_DECOR));
    }

    [Fact]
    public void ThePriceIsClaimedAgainAtClickTime()
    {
        ScoreManager.AddScore(150);
        Click("shop");
        Click("next");
        // Claiming 100 of 150 leaves 50 while the buy button still shows affordable. The buy must
        // then fail, leaving 50 and decor 0.
        Assert.True(ScoreManager.ClaimScore(100));
        Click("buy");
        Assert.Equal(50, PlayerPrefs.GetInt(Vars.PLAYER_SCORE));
        Assert.Equal(0, PlayerPrefs.GetInt(Vars.ACTIVE_DECOR));
    }
}
