/*
 * Drives the game's scenes through the Play helpers and checks what they print, show and store.
 * Each test starts with Fresh, which clears PlayerPrefs and every writable static, sets the ad
 * result to Finished and loads a scene. After that, Run feeds command strings to the player and
 * returns the console text they produced. Shown reads a named object's activeSelf, and Cash reads
 * the GameManager component. Because statics are shared across scenes, tests set them directly
 * before a run, and the next Fresh undoes those changes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Play;

public class JobTests
{
    [Fact]
    public void StartScreenLaunchesQuitsOpensPrivacyAndShowsAnAdEveryFifthLaunch()
    {
        Fresh("Start");
        // With ldCount at 3, the load inside Fresh gives no ad, while the Player.Load that follows
        // brings up "Ad shown". So the fifth launch is the one that shows the ad.
        PlayerPrefs.SetInt("ldCount", 3);
        Assert.DoesNotContain("Ad shown", Run("1"));
        Player.Load("Start");
        Assert.Contains("Ad shown", Run("1"));
        Assert.Contains("Open URL: https://privacy.example/", Run("startMenu.privacyGo"));
        Assert.Contains("Scene: MainScene", Run("startMenu.mainLaunch"));
        // MainScene is expected to be level 1. The bankFactory test checks the same index to prove
        // that no scene change happened.
        Assert.Equal(1, Application.loadedLevel);
        Player.Load("Start");
        Run("startMenu.outGo");
        // Fresh set quitRequested to false, so a true value here can only come from the outGo
        // button.
        Assert.True(Host.quitRequested);
    }

    [Fact]
    public void PlacesPayIncomeWithLabelsThatGoAfterASecond()
    {
        Fresh("MainScene");
        floorBuilder.floorTrigger2 = 3;
        floorBuilder.floorTrigger3 = 3;
        string shown = Run("125", "show");
        Assert.Equal(5, Cash);
        Assert.Contains("+ 5.00$", shown);
        // The stable per-second rate is the 5 payout over 2 plus the 30 payout over 3, which is
        // 2.5 + 10 = 12.5.
        Assert.Equal(5.0 / 2 + 30.0 / 3, earningManager.earnPerSecStab);
        shown = Run("65", "show");
        Assert.Equal(35, Cash);
        Assert.Contains("+ 30.00$", shown);
        // By the later run, the first place's "+ 5.00$" label has gone, and only the new "+
        // 30.00$" label is printed.
        Assert.DoesNotContain("+ 5.00$", shown);
    }

    [Fact]
    public void FloorsAreAddedAndUpkeepIsChargedFromTheSecondFloorUnlessExempt()
    {
        Fresh("MainScene");
        floorBuilder.floorTrigger1 = 3;
        floorBuilder.floorTrigger2 = 3;
        floorBuilder.floorTrigger3 = 3;
        Run("1");
        // The triggers are set again, so the second run also sees them along with the exemption
        // flag at index 3.
        floorBuilder.floorTrigger2 = 3;
        floorBuilder.floorTrigger3 = 3;
        earningManager.noTaxtrigMassiv[3] = 1;
        string shown = Run("124", "show");
        Assert.Equal(2, floorBuilder.floorCount2);
        Assert.Contains("- 40.00$ Tax", shown);
        // With noTaxtrigMassiv[3] set, the 4.00$ upkeep is not charged. Only the 40.00$ tax of the
        // second floor appears.
        Assert.DoesNotContain("- 4.00$ Tax", shown);
        // The cash is 1 + 1 + 10 from income minus the 40 tax, which gives -28. The next run
        // starts from that value.
        Assert.Equal(1 + 1 + 10 - 40, Cash);
        shown = Run("65", "show");
        Assert.DoesNotContain("- 260.00$ Tax", shown);
        // Starting from -28, the run adds 60 and 1 in income, and no 260.00$ tax is taken.
        Assert.Equal(-28 + 60 + 1, Cash);
    }

    [Fact]
    public void BuyingAPlaceTakesItsPriceOrShowsNeedMore()
    {
        Fresh("MainScene");
        Run("1", "buyPlaceClick.buy1Place", "1");
        Assert.Equal(1, floorBuilder.floorCount1);
        Assert.Equal(0, Cash);
        // At 4000 the second place can't be bought: needMore shows, the buy menu stays shut and
        // the cash is untouched.
        Run("GameManager.cash=4000", "1", "buyPlaceClick.buytrigg=2", "1", "buyPlaceClick.buy2Place", "1");
        Assert.True(Shown("needMore"));
        Assert.False(Shown("buyPlaceMenu2"));
        Assert.Equal(4000, Cash);
        Run("GameManager.cash=6000", "1", "buyPlaceClick.buy2Place", "1");
        // At 6000 the purchase goes through and leaves 1000, so the second place costs 5000.
        // Buying also disables the RTS camera and sets earnTrig2.
        Assert.Equal(1000, Cash);
        Assert.True(Shown("placeEarnMenu2"));
        Assert.False(Player.Component<BE.MobileRTSCam>().enabled);
        Assert.Equal(1, floorBuilder.floorCount2);
        Assert.Equal(1, earningManager.earnTrig2);
    }

    [Fact]
    public void MenuCodesOpenTheirMenusOnceAndCloseRestoresTheCamera()
    {
        Fresh("MainScene");
        Run("1");
        foreach (int n in Enumerable.Range(1, 8))
        {
            // Menu 1 has no suffix. For n = 3, code 3 opens buyPlaceMenu3 and code 31 opens
            // placeEarnMenu3.
            string suffix = n == 1 ? "" : n.ToString();
            Run("buyPlaceClick.buytrigg=" + n, "1", "buyPlaceClick.buytrigg=" + (n * 10 + 1), "1");
            Assert.True(Shown("buyPlaceMenu" + suffix) && Shown("placeEarnMenu" + suffix));
        }
        Assert.False(Player.Component<BE.MobileRTSCam>().enabled);
        Run("buyPlaceClick.buytrigg=100", "1", "buyPlaceClick.buytrigg=101", "1", "buyPlaceClick.buytrigg=201", "1");
        Assert.True(Shown("managerSold") && Shown("plusTimeMenu") && Shown("iapShopMenu"));
        // Once a code has been handled, buytrigg is expected back at 0, so the same code doesn't
        // reopen the menu on later runs.
        Assert.Equal(0, buyPlaceClick.buytrigg);
        Run("buyPlaceClick.buytrigg=202", "buyPlaceClick.powerOpen", "1");
        Assert.False(Shown("iapShopMenu"));
        Assert.True(Shown("powerShopMenu"));
        Run("buyPlaceClick.buytrigg=203", "1");
        Assert.False(Shown("powerShopMenu"));
        // A single close hides every place, manager and earn menu, and turns the camera back on.
        Run("buyPlaceClick.buyPlaceClose");
        Assert.False(Shown("placeEarnMenu8") || Shown("buyPlaceMenu") || Shown("managerSold"));
        Assert.True(Player.Component<BE.MobileRTSCam>().enabled);

        Run("buyPlaceClick.buytrigg=110", "1");
        Assert.True(Shown("redButton"));
        Assert.False(Shown("powerShopMenu"));
        // With redCount at its default of 0, code 110 only shows redButton. At 8, code 110 opens
        // powerShopMenu and resets the count to 0.
        Run("buyPlaceClick.redCount=8", "buyPlaceClick.buytrigg=110", "1");
        Assert.True(Shown("powerShopMenu"));
        Assert.Equal(0, buyPlaceClick.redCount);

        // Both calls toggle the same infoMenu1: the first call opens it and the second closes it.
        foreach (string toggle in new[] { "buyPlaceClick.info1MenuOpen", "infoClose.infoThisOpen" })
        {
            Run(toggle);
            Assert.True(Shown("infoMenu1"));
            Run(toggle);
            Assert.False(Shown("infoMenu1"));
        }
        Run("infoOpn.infoOpen");
        Assert.True(Shown("infoMenu"));
        Run("infoOpn.infoOpen");
        Assert.False(Shown("infoMenu"));

        // needMore is forced on. It is still shown, with redButton, after the run of 170, and both
        // are hidden after 20 more.
        Player.Named("needMore").SetActive(true);
        Run("170");
        Assert.True(Shown("needMore") && Shown("redButton"));
        Run("20");
        Assert.False(Shown("needMore") || Shown("redButton"));
        Assert.Contains("Scene: Start", Run("buyPlaceClick.startMenuLaunch"));
    }

    [Fact]
    public void SaleButtonsShowInTheLastHourWithItsTime()
    {
        Fresh("MainScene");
        // saleTimm at 600 makes the sale buttons show, and after one more step the timer reads
        // 09:59. At 7200, which is outside the last hour, they are hidden.
        Run("1", "GameManager.saleTimm=600");
        string shown = Run("1", "show");
        Assert.True(Shown("saleBut300") && Shown("saleBut2k") && Shown("saleButMenu"));
        Assert.Contains("saleTimer300: 09:59", shown);
        Run("GameManager.saleTimm=7200", "1");
        Assert.False(Shown("saleBut300") || Shown("saleBut2k") || Shown("saleButMenu"));
    }

    [Fact]
    public void TappedBusesPayTheirShareOnceAndRespawn()
    {
        Fresh("MainScene");
        Run("1", "GameManager.cash=60000", "busMove.busTrig1=1");
        string shown = Run("2", "show");
        Assert.Equal(60600, Cash);
        // This bus pays 1% of 60000, which is 600.
        Assert.Contains("+ 600.00$ (1% CASH)", shown);
        Vector3 bus = Player.Named("bus").transform.position;
        // After paying, the bus is placed back between z -500 and -300.
        Assert.InRange(bus.z, -500, -300);
        Run("bus2Move.busTrig1=1", "125");
        // The second bus adds 909, which is 1.5% of 60600.
        Assert.Equal(60600 + 909, Cash);
        shown = Run("bus3Move.busTrig1=1", "2", "show");
        // The third bus pays 2% of 61509, which is 1230.18. The cash is checked as exactly 62739,
        // with the label showing 1230.00.
        Assert.Equal(61509 + 1230, Cash);
        Assert.Contains("+ 1230.00$ (2% CASH)", shown);
    }

    [Fact]
    public void CoinAdPaysThenCoolsDownAndOtherResultsShowTheirMenus()
    {
        Fresh("MainScene");
        adsMyReward ads = Player.Component<adsMyReward>();
        Run("1", "adsMyReward.ShowRewardedAd", "2");
        Assert.Equal(3000, Cash);
        Assert.True(Shown("adsMenu3000Done"));
        Assert.Equal("4:59", ads.timerTxt.text);
        Run("adsMyReward.ShowRewardedAd", "1");
        // During the 4:59 cooldown a second ad pays nothing. Setting timerLeft to 0.5 and running
        // on brings back "ready!".
        Assert.Equal(3000, Cash);
        Run("adsMyReward.timerLeft=0.5", "40");
        Assert.Equal("ready!", ads.timerTxt.text);

        Run("Advertisement.result=Skipped", "adsMyReward.ShowRewardedAd", "1");
        Assert.True(Shown("adsMenu3000Skip"));
        Run("Advertisement.result=Failed", "adsMyReward.ShowRewardedAd", "1");
        Assert.True(Shown("adsMenuFail"));
        // A failed ad leaves timerTrig at 0 and pays nothing.
        Assert.Equal(0, adsMyReward.timerTrig);
        Assert.Equal(3000, Cash);
        Run("Advertisement.result=Finished", "adsMyReward.ShowRewardedAdGems", "1");
        Assert.Equal(10, Player.Component<GameManager>().gems);
    }

    [Fact]
    public void BonusAdPaysATenthOfCashWithAFloorAndCoolsDown()
    {
        Fresh("MainScene");
        adsMyRewProcent ads = Player.Component<adsMyRewProcent>();
        Run("1", "GameManager.cash=9000", "1");
        // A tenth of 9000 would be 900, but the label shows the floor of 1,000. At 250000 it shows
        // the full tenth, 25,000.
        Assert.Equal(" + 1,000 ", ads.valueTxt.text);
        Run("GameManager.cash=250000", "1");
        Assert.Equal(" + 25,000 ", ads.valueTxt.text);
        Run("adsMyRewProcent.ShowRewardedAd", "2", "adsMyRewProcent.ShowRewardedAd", "1");
        // Only the first of the two shows pays, so 250000 + 25000 = 275000. The second call falls
        // inside the 2:59 cooldown.
        Assert.Equal(275000, Cash);
        Assert.True(Shown("adsMenuProcDone"));
        Assert.Equal("2:59", ads.timerTxt.text);
    }

    [Fact]
    public void StoreGivesGemsAndEnergyBoosts()
    {
        Fresh("MainScene");
        Run("1", "buyPlaceClick.buytrigg=201", "1", "iapDoneMy.giveGems300", "1");
        Assert.Equal(300, Player.Component<GameManager>().gems);
        Assert.False(Shown("iapShopMenu"));
        Run("iapDoneMy.powGems15sec", "1");
        // The ranges allow for time passing during the run. The 60-second boost adds to the 15
        // seconds that remain, which gives about 75.
        Assert.InRange(energyBar.unlimTimm, 14.9f, 15f);
        Run("iapDoneMy.powGems60sec", "1");
        Assert.InRange(energyBar.unlimTimm, 74.9f, 75f);
        Run("iapDoneMy.powGemsUnlim", "1");
        // The unlimited purchase sets the static flag and saves Unlimtrig as 1.
        Assert.Equal(1, energyBar.unlimTrig);
        Assert.Equal(1, PlayerPrefs.GetInt("Unlimtrig"));
    }

    [Fact]
    public void EnergyCostIsTakenAndRefillsButIsHeldWhileUnlimited()
    {
        Fresh("MainScene");
        Run("1", "energyBar.energDelta=300", "1");
        // Taking 300 from a full 1000 leaves 700, and the slider shows this as 0.7.
        Assert.Equal(700, energyBar.energRate);
        Assert.Equal(0.7f, Player.Component<energyBar>().enrgSlider.value, 3);
        Run("120");
        Assert.True(energyBar.energRate >= 1000);
        Run("energyBar.unlimTimm=0.5", "energyBar.energDelta=300", "1");
        // While unlimTimm is running, the 300 cost stays pending and the energy stays full. After
        // the run of 35 the cost is taken and energRate drops below 1000.
        Assert.Equal(300, energyBar.energDelta);
        Assert.True(energyBar.energRate >= 1000);
        Run("35");
        Assert.Equal(0, energyBar.energDelta);
        Assert.True(energyBar.energRate < 1000);
    }

    [Fact]
    public void ProgressIsSavedAcrossScenesAndTheLoaderHidesItsMenus()
    {
        Fresh("MainScene");
        Run("1");
        Assert.True(Shown("loadingMenu") && Shown("menuBusiness1"));
        Run("GameManager.cash=70000", "floorBuilder.floorTrigger3=3", "60");
        Assert.False(Shown("loadingMenu") || Shown("menuBusiness1") || Shown("menuBusiness8"));
        Assert.Contains("Scene: bankFactory", Run("earningManager.bankFactory"));
        // Opening bankFactory saves EarnSec as 10.
        Assert.Equal(10, PlayerPrefs.GetInt("EarnSec"));
        // floorCount3 is cleared by hand, so the 1 read after the reload must come from saved
        // data.
        floorBuilder.floorCount3 = 0;
        Player.Load("MainScene");
        Run("1");
        Assert.Equal(70000, Cash);
        Assert.Equal(1, floorBuilder.floorCount3);

        // 3000000000 is larger than int.MaxValue. At that amount bankFactory opens bigBankMenu and
        // stays on level 1, and the cash is saved whole as a string.
        Run("GameManager.cash=3000000000", "1", "earningManager.bankFactory");
        Assert.True(Shown("bigBankMenu"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("Scene: Start", Run("earningManager.startScene"));
        Assert.Equal("3000000000", PlayerPrefs.GetString("cash"));
    }

    [Fact]
    public void EnteredCompanyAddsALineAndAFactoryAlsoWithAnEmptyValueAfterTheSceneIsLoadedAgain()
    {
        Fresh("bankFactory");
        Run("1", "inputer.EnableInpButton");
        Assert.True(Shown("infoText"));
        // _nameField and _incomeField are filled before the save. One save adds one name, a line
        // and a factory whose height is 6 for an income of 500.
        Run("_nameField=Acme", "_incomeField=500", "counter.saveButton", "1");
        Assert.Equal("Acme", Player.Component<counter>().nameArray.Single());
        Assert.False(Shown("infoText"));
        Assert.NotNull(Player.Named("lineFab(Clone)"));
        Assert.Equal(6, Player.Named("factoryFab(Clone)").transform.localScale.y);

        Player.Load("bankFactory");
        // After a reload, an empty income field is saved as value 0 at index 0 with no exception,
        // and the factory height is 1.
        string output = Run("1", "_nameField=Empty", "_incomeField=", "counter.saveButton", "1");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("0 element: Empty . Value: 0", output);
        Assert.Equal(1, Player.Named("factoryFab(Clone)").transform.localScale.y);
    }

    [Fact]
    public void MoneyPilesAddUpToTheValueThenSoundAndTheCubeFollowsCash()
    {
        Fresh("bankFactory");
        GameManager.cash2 = 15999;
        moneyCreator.dollarValue = 2350;
        moneyCreator.dollarTrig1 = 1;
        string output = Run("60");
        string[] piles = Host.objects.Select(o => o.name).Where(n => n.StartsWith("dollar")).ToArray();
        // 2350 splits greedily into 2 thousands, 3 hundreds and 5 tens, which makes 10 piles in
        // total. When the piles are done, dollarTrig1 is cleared and cashSound plays.
        Assert.Equal(2, piles.Count(n => n == "dollar1000Fab(Clone)"));
        Assert.Equal(3, piles.Count(n => n == "dollar100Fab(Clone)"));
        Assert.Equal(5, piles.Count(n => n == "dollar10Fab(Clone)"));
        Assert.Equal(10, piles.Length);
        Assert.Contains("Sound: cashSound", output);
        Assert.Equal(0, moneyCreator.dollarTrig1);
        Assert.Equal(4, Player.Named("MoneyCube").transform.localScale.y);
        Run("120");
        // The piles are removed again by the later run.
        Assert.DoesNotContain(Host.objects, o => o.name.StartsWith("dollar"));
    }

    [Fact]
    public void FactoryBaseLoopsAndTheFrogShowsItsSignWhenItEnds()
    {
        Fresh("bankFactory");
        Run("1");
        Assert.False(Shown("corpSign1"));
        Run("40");
        // When frogFaber is destroyed, corpSign1 appears.
        Assert.Null(Player.Named("frogFaber"));
        Assert.True(Shown("corpSign1"));
        Run("249");
        // facBase moves left and jumps back: after 249 more its x is above -3, and 20 later it is
        // below -11.
        Assert.True(Player.Named("facBase").transform.position.x > -3);
        Run("20");
        Assert.True(Player.Named("facBase").transform.position.x < -11);

        Fresh("bankFactory");
        // With Business2 active instead of Business1, the sign that appears is still corpSign1,
        // and corpSign2 stays hidden.
        Player.Named("Business1").SetActive(false);
        Player.Named("Business2").SetActive(true);
        Run("1");
        Assert.False(Shown("corpSign2"));
        Assert.True(Shown("corpSign1"));
    }
}
