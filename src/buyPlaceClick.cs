/*
 * Routes the property and shop menus. Other scripts write a code into the static buytrigg; on the
 * next frame Update opens the matching panel and clears the code to 0. Button handlers buy each of
 * eight places against a rising cash2 threshold. A purchase is signalled by setting
 * GameManager.cashTrigg, a floorBuilder trigger and ShopManager.firstBuy; no cash is deducted
 * here. Earning menus disable the BE.MobileRTSCam component, and buyPlaceClose closes most panels
 * and re-enables it. Update also shows the sale buttons with a mm:ss countdown while
 * GameManager.saleTimm is under an hour.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;
public class buyPlaceClick : MonoBehaviour
{
    /// <summary>
    /// Command code polled each frame: 1-8 open buy menus, 11-81 open earning menus, 100 and 101
    /// the manager and time panels, 201-203 shop toggles, 110 the red button; a code with no case
    /// stays set and is checked again every frame.
    /// </summary>
    public static int buytrigg;
    /// <summary>
    /// Replaces a buy menu when cash2 is below that place's price.
    /// </summary>
    public GameObject needMore;
    public GameObject managerSold;
    public GameObject helpMenu;
    public GameObject plusTimeMenu;
    public GameObject dialogMen;
    public GameObject buyPlaceMenu;
    public GameObject buyPlaceMenu2;
    public GameObject buyPlaceMenu3;
    public GameObject buyPlaceMenu4;
    public GameObject buyPlaceMenu5;
    public GameObject buyPlaceMenu6;
    public GameObject buyPlaceMenu7;
    public GameObject buyPlaceMenu8;
    public GameObject placeEarnMenu;
    public GameObject placeEarnMenu2;
    public GameObject placeEarnMenu3;
    public GameObject placeEarnMenu4;
    public GameObject placeEarnMenu5;
    public GameObject placeEarnMenu6;
    public GameObject placeEarnMenu7;
    public GameObject placeEarnMenu8;
    public GameObject redArrow;
    /// <summary>
    /// Carries the BE.MobileRTSCam component that is switched off while earning menus are open.
    /// </summary>
    public GameObject camForscript;
    public GameObject resetMenu;
    public GameObject adsMenu;
    public GameObject bigBankMenu;
    public GameObject infoMenu1;
    public GameObject taxFreeMenu;
    public GameObject iapShopMenu;
    public GameObject powerShopMenu;
    public GameObject redButton;
    public GameObject saleBut300;
    public GameObject saleBut2k;
    public GameObject saleButMenu;
    public Text saleTimer300;
    public Text saleTimer2k;
    public Text saleMenuTim;
    /// <summary>
    /// Reset to 0 in Start and compared at code 110; nothing in this class increments it.
    /// </summary>
    public static int redCount;
    void Start()
    {
        redCount = 0;
    }
    void Update()
    {
        // Each handled case clears buytrigg so its panel is opened once rather than every frame.
        switch (buytrigg)
        {
            case 1:
                buyPlaceMenu.gameObject.SetActive(true);
                // Only the first place's buy menu also hides the red arrow.
                redArrow.gameObject.SetActive(false);
                buytrigg = 0;
                break;
            case 11:
                placeEarnMenu.gameObject.SetActive(true);
                buytrigg = 0;
                // Earning menus disable the camera controller; buyPlaceClose or a help, reset, ads
                // or video button turns it back on.
                camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
                break;
            case 2:
                buyPlaceMenu2.gameObject.SetActive(true);
                buytrigg = 0;
                break;
            case 3:
                buyPlaceMenu3.gameObject.SetActive(true);
                buytrigg = 0;
                break;
            case 4:
                buyPlaceMenu4.gameObject.SetActive(true);
                buytrigg = 0;
                break;
            case 5:
                buyPlaceMenu5.gameObject.SetActive(true);
                buytrigg = 0;
                break;
            case 6:
                buyPlaceMenu6.gameObject.SetActive(true);
                buytrigg = 0;
                break;
            case 7:
                buyPlaceMenu7.gameObject.SetActive(true);
                buytrigg = 0;
                break;
            case 8:
                buyPlaceMenu8.gameObject.SetActive(true);
                buytrigg = 0;
                break;
            case 100:
                managerSold.gameObject.SetActive(true);
                buytrigg = 0;
                break;
            case 101:
                plusTimeMenu.gameObject.SetActive(true);
                buytrigg = 0; 
                break;
            // 201 opens and 202 closes the in-app shop; 203 can only close the power shop.
            case 201:
                buytrigg = 0;
                iapShopMenu.SetActive(true);
                break;
            case 202:
                buytrigg = 0;
                iapShopMenu.SetActive(false);
                break;
            case 203:
                buytrigg = 0;
                powerShopMenu.SetActive(false);
                break;
            case 21:
                placeEarnMenu2.gameObject.SetActive(true);
                camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
                buytrigg = 0;
                break;
            case 31:
                placeEarnMenu3.gameObject.SetActive(true);
                camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
                buytrigg = 0;
                break;
            case 41:
                placeEarnMenu4.gameObject.SetActive(true);
                camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
                buytrigg = 0;
                break;
            case 51:
                placeEarnMenu5.gameObject.SetActive(true);
                camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
                buytrigg = 0;
                break;
            case 61:
                placeEarnMenu6.gameObject.SetActive(true);
                camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
                buytrigg = 0;
                break;
            case 71:
                placeEarnMenu7.gameObject.SetActive(true);
                camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
                buytrigg = 0;
                break;
            case 81:
                placeEarnMenu8.gameObject.SetActive(true);
                camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
                buytrigg = 0;
                break;
            // The red button is shown every time, but the power shop opens only once redCount
            // exceeds 7, e.g. at 8, which also resets redCount to 0.
            case 110:
                redButton.SetActive(true);
                if (redCount > 7)
                {
                    redCount = 0;
                    powerShopMenu.SetActive(true);
                }
                buytrigg = 0;
                break;

        }
        // Read as seconds remaining; under 3600 the three sale buttons and their timers are shown.
        float saleLeft = GameManager.saleTimm; 
        if (saleLeft < 3600)//60 min
        {
            saleButMenu.SetActive(true);
            saleBut300.SetActive(true);
            saleBut2k.SetActive(true);
            TimeSpan t = TimeSpan.FromSeconds(saleLeft);
            // Only minutes and seconds are printed, so 3599 seconds shows 59:59; hours never occur
            // because the branch requires less than an hour.
            string saleTime = t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");
            saleTimer300.text = saleTime;
            saleMenuTim.text = saleTime;
            saleTimer2k.text = saleTime;
        }
        else
        {
            // At an hour or more, all three sale buttons are hidden again every frame.
            saleBut300.SetActive(false);
            saleBut2k.SetActive(false);
            saleButMenu.SetActive(false);
        }
    }
    /// <summary>
    /// Toggles the power shop by its own active state, unlike code 203, which only closes it.
    /// </summary>
    public void powerOpen()
    {
        if (powerShopMenu.activeSelf)
        {
            powerShopMenu.SetActive(false);
        }
        else
        {
            powerShopMenu.SetActive(true);
        }
    }
    /// <summary>
    /// The first place has no cash check and sets no cashTrigg, unlike buy2Place through buy8Place.
    /// </summary>
    public void buy1Place()
    {
        placeEarnMenu.gameObject.SetActive(true);
        buyPlaceMenu.gameObject.SetActive(false);
        camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
        // Every purchase sets its own floorBuilder trigger to 3 and sets ShopManager.firstBuy to
        // 1.
        floorBuilder.floorTrigger1 = 3;
        ShopManager.firstBuy = 1;
    }
    /// <summary>
    /// Price gates for places 2 to 8 are 5,000, 50,000, 350,000, 4,500,000, 47,000,000, 150,000,000
    /// and 770,000,000. The test is inclusive, so a cash2 of exactly 5000 passes, sets cashTrigg to
    /// 2 and swaps the buy menu for the earning menu.
    /// </summary>
    public void buy2Place()
    {
        if (GameManager.cash2 >= 5000)
        {
            GameManager.cashTrigg = 2;
            placeEarnMenu2.gameObject.SetActive(true);
            buyPlaceMenu2.gameObject.SetActive(false);
            camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
            floorBuilder.floorTrigger2 = 3;
            ShopManager.firstBuy = 1;
        }
        else
        {
            // Below the price, the buy menu closes and needMore opens instead; the camera stays
            // enabled.
            needMore.gameObject.SetActive(true);
            buyPlaceMenu2.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same flow as buy2Place with a 50,000 gate and cashTrigg 3.
    /// </summary>
    public void buy3Place()
    {
        if (GameManager.cash2 >= 50000)
        {
            GameManager.cashTrigg = 3;
            placeEarnMenu3.gameObject.SetActive(true);
            buyPlaceMenu3.gameObject.SetActive(false);
            camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
            floorBuilder.floorTrigger3 = 3;
            ShopManager.firstBuy = 1;
        }
        else
        {
            needMore.gameObject.SetActive(true);
            buyPlaceMenu3.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same flow with a 350,000 gate and cashTrigg 4.
    /// </summary>
    public void buy4Place()
    {
        if (GameManager.cash2 >= 350000)
        {
            GameManager.cashTrigg = 4;
            placeEarnMenu4.gameObject.SetActive(true);
            buyPlaceMenu4.gameObject.SetActive(false);
            camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
            floorBuilder.floorTrigger4 = 3;
            ShopManager.firstBuy = 1;
        }
        else
        {
            needMore.gameObject.SetActive(true);
            buyPlaceMenu4.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same flow with a 4,500,000 gate and cashTrigg 5.
    /// </summary>
    public void buy5Place()
    {
        if (GameManager.cash2 >= 4500000)
        {
            GameManager.cashTrigg = 5;
            placeEarnMenu5.gameObject.SetActive(true);
            buyPlaceMenu5.gameObject.SetActive(false);
            camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
            floorBuilder.floorTrigger5 = 3;
            ShopManager.firstBuy = 1;
        }
        else
        {
            needMore.gameObject.SetActive(true);
            buyPlaceMenu5.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same flow with a 47,000,000 gate and cashTrigg 6.
    /// </summary>
    public void buy6Place()
    {
        if (GameManager.cash2 >= 47000000)
        {
            GameManager.cashTrigg = 6;
            placeEarnMenu6.gameObject.SetActive(true);
            buyPlaceMenu6.gameObject.SetActive(false);
            camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
            floorBuilder.floorTrigger6 = 3;
            ShopManager.firstBuy = 1;
        }
        else
        {
            needMore.gameObject.SetActive(true);
            buyPlaceMenu6.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same flow with a 150,000,000 gate and cashTrigg 7.
    /// </summary>
    public void buy7Place()
    {
        if (GameManager.cash2 >= 150000000)
        {
            GameManager.cashTrigg = 7;
            placeEarnMenu7.gameObject.SetActive(true);
            buyPlaceMenu7.gameObject.SetActive(false);
            camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
            floorBuilder.floorTrigger7 = 3;
            ShopManager.firstBuy = 1;
        }
        else
        {
            needMore.gameObject.SetActive(true);
            buyPlaceMenu7.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same flow with a 770,000,000 gate and cashTrigg 8.
    /// </summary>
    public void buy8Place()
    {
        if (GameManager.cash2 >= 770000000)
        {
            GameManager.cashTrigg = 8;
            placeEarnMenu8.gameObject.SetActive(true);
            buyPlaceMenu8.gameObject.SetActive(false);
            camForscript.GetComponent<BE.MobileRTSCam>().enabled = false;
            floorBuilder.floorTrigger8 = 3;
            ShopManager.firstBuy = 1;
        }
        else
        {
            needMore.gameObject.SetActive(true);
            buyPlaceMenu8.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Swaps the info panel for the tax-free panel; buyPlaceClose touches neither of them.
    /// </summary>
    public void taxFreeOpen()
    {
        infoMenu1.SetActive(false);
        taxFreeMenu.SetActive(true);
    }
    /// <summary>
    /// Closes both shops, all sixteen buy and earning menus, and the reset, need-more, manager,
    /// help, ads and big bank panels. It leaves plusTimeMenu, dialogMen, infoMenu1, taxFreeMenu and
    /// the sale buttons as they are.
    /// </summary>
    public void buyPlaceClose()
    {
        powerShopMenu.SetActive(false);
        iapShopMenu.SetActive(false);
        placeEarnMenu.gameObject.SetActive(false);
        buyPlaceMenu.gameObject.SetActive(false);
        placeEarnMenu2.gameObject.SetActive(false);
        buyPlaceMenu2.gameObject.SetActive(false);
        placeEarnMenu3.gameObject.SetActive(false);
        buyPlaceMenu3.gameObject.SetActive(false);
        placeEarnMenu4.gameObject.SetActive(false);
        buyPlaceMenu4.gameObject.SetActive(false);
        placeEarnMenu5.gameObject.SetActive(false);
        buyPlaceMenu5.gameObject.SetActive(false);
        placeEarnMenu6.gameObject.SetActive(false);
        buyPlaceMenu6.gameObject.SetActive(false);
        placeEarnMenu7.gameObject.SetActive(false);
        buyPlaceMenu7.gameObject.SetActive(false);
        placeEarnMenu8.gameObject.SetActive(false);
        buyPlaceMenu8.gameObject.SetActive(false);
        resetMenu.gameObject.SetActive(false);
        needMore.gameObject.SetActive(false);
        managerSold.gameObject.SetActive(false);
        helpMenu.gameObject.SetActive(false);
        adsMenu.gameObject.SetActive(false);
        bigBankMenu.gameObject.SetActive(false);
        // Re-enabling the controller restores camera input after whichever earning menu disabled
        // it.
        camForscript.GetComponent<BE.MobileRTSCam>().enabled = true;
    }
    public void managerClose()
    {
        managerSold.gameObject.SetActive(false);
    }
    public void dialogMenuClose()
    {
        dialogMen.gameObject.SetActive(false);
    }
    /// <summary>
    /// helpOpen, resetOpen, adsOpen and videoOpen call buyPlaceClose first, so the requested panel
    /// opens with the others in that set closed and the camera enabled.
    /// </summary>
    public void helpOpen()
    {
        buyPlaceClose();
        helpMenu.gameObject.SetActive(true);
    }
    public void startMenuLaunch()
    {
        // Loads the scene by name, so a scene called Start must be in the build.
        Application.LoadLevel("Start");
    }
    public void resetOpen()
    {
        buyPlaceClose();
        resetMenu.gameObject.SetActive(true);
    }
    public void adsOpen()
    {
        buyPlaceClose();
        adsMenu.gameObject.SetActive(true);
    }
    public void videoOpen()
    {
        buyPlaceClose();
        // Opens an external web page in the device's default browser after clearing the menus.
        Application.OpenURL("https://www.youtube.com/watch?v=XXXXXXXXXXX");
    }
    public void info1MenuOpen()
    {
        // Toggles the info panel by its own active state.
        if (infoMenu1.gameObject.activeSelf)
        {
            infoMenu1.gameObject.SetActive(false);
        }
        else
        {
            infoMenu1.gameObject.SetActive(true);
        }
    }
}
