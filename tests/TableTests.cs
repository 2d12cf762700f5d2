/*
 * Checks the game's fixed tables and save keys with no scene running: hint and item lookups hand
 * back copies, hint pages hold seven keys with a short last page, numbers past the tables throw
 * KeyNotFoundException, UserData reads and writes named PlayerPrefs keys, and store links follow
 * Initializer.platformMode. xUnit builds a new instance for each test, so the constructor clearing
 * PlayerPrefs gives every test empty saved data.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests
{
    public TableTests ()
    {
        PlayerPrefs.DeleteAll ();
    }

    [Fact]
    public void HintIsACopyOfTheTableEntry ()
    {
        HintSetting hintSetting = new GameObject ("Hint").AddComponent<HintSetting> ();
        HintSettingBase hint = hintSetting.GetHintData (3);
        Assert.Equal ("章鱼的应对", hint.hintTitle);
        // Editing the returned hint and looking it up again shows the table entry is untouched, so
        // callers get a copy.
        hint.hintTitle = "changed";
        Assert.Equal ("章鱼的应对", hintSetting.GetHintData (3).hintTitle);
    }

    [Fact]
    public void HintPagesHoldSevenAndTheLastIsShort ()
    {
        HintSetting hintSetting = new GameObject ("Hint").AddComponent<HintSetting> ();
        // Range(8, 7) gives the seven keys 8 to 14 for page 2; page 3 holds only key 15 and is the
        // last.
        Assert.Equal (Enumerable.Range (8, 7), hintSetting.GetHintDataList (2).Keys);
        Assert.Equal (new[] { 15 }, hintSetting.GetHintDataList (3).Keys);
        Assert.Equal (3, HintSetting.GetMaxPage ());
    }

    [Fact]
    public void UnknownHintItemOrPageThrows ()
    {
        GameObject settings = new GameObject ("Settings");
        // AddComponent appends a fresh component to the one object each time; hint 16 lies past
        // key 15, page 0 comes before the first page, and item 19 has no entry.
        Assert.Throws<KeyNotFoundException> (() => settings.AddComponent<HintSetting> ().GetHintData (16));
        Assert.Throws<KeyNotFoundException> (() => settings.AddComponent<HintSetting> ().GetHintDataList (0));
        Assert.Throws<KeyNotFoundException> (() => settings.AddComponent<ItemSetting> ().GetItemData (19));
    }

    [Fact]
    public void ItemJoinsTheTableWithItsSprites ()
    {
        ItemSetting itemSetting = new GameObject ("Item").AddComponent<ItemSetting> ();
        // Both sprite arrays must be set before GetItemData, which the asserts below show takes
        // item n's images from index n; 19 entries cover numbers 0 to 18.
        itemSetting.itemSP = Enumerable.Range (0, 19).Select (i => new Sprite { name = "item" + i }).ToArray ();
        itemSetting.itemGetSP = Enumerable.Range (0, 19).Select (i => new Sprite { name = "get" + i }).ToArray ();

        ItemSettingBase item = itemSetting.GetItemData (5);
        Assert.Equal (5, item.itemNumber);
        Assert.Equal ("红色宝石", item.itemName);
        Assert.Same (itemSetting.itemSP[5], item.itemImage);
        Assert.Same (itemSetting.itemGetSP[5], item.itemGetImage);
        Assert.Equal (-1, item.synthesisNumber);
        // Reading itemSetting[5] directly shows the table entry keeps its name after the returned
        // copy is changed.
        item.itemName = "changed";
        Assert.Equal ("红色宝石", itemSetting.itemSetting[5].itemName);
    }

    [Fact]
    public void SaveDataIsStoredUnderItsKeys ()
    {
        Assert.False (UserData.GetFlag ("GameStart"));
        UserData.SetFlag ("GameStart");
        Assert.Equal (1, PlayerPrefs.GetInt ("GameStart"));
        Assert.True (UserData.GetFlag ("GameStart"));
        UserData.SetInt ("Room", 4);
        Assert.Equal (4, UserData.GetInt ("Room"));
        UserData.SetItemNumber (2, 7);
        Assert.Equal (7, PlayerPrefs.GetInt ("Item2"));
        Assert.Equal (7, UserData.GetItemNumber (2));
        // After DeleteAll the count starts at 0 and each call adds one, so two calls store 2.
        UserData.SetPlayCount ();
        UserData.SetPlayCount ();
        Assert.Equal (2, PlayerPrefs.GetInt ("PlayCount"));
        UserData.SetGetNoReviewPopup ();
        Assert.True (UserData.IsGetNoReviewPopup ());

        UserData.SetBookShelfQuestAnswer (1, 3);
        UserData.SetWallQuestAnswer (2, true);
        UserData.SetWoodBoxQuestAnswer ("A", 1, 5);
        UserData.SetSmallBoxQuestAnswer (3, 6);
        UserData.SetCaseQuestAnswer (4, 8);
        UserData.SetSafeQuestAnswer (5, 9);
        // Each answer goes under a prefix plus its numbers, for example wood box "A", 1 becomes
        // WoodBoxQuestNumber_A1, and a wall answer of true is stored as 1.
        Assert.Equal (3, PlayerPrefs.GetInt ("BookShelfQuestNumber1"));
        Assert.Equal (1, PlayerPrefs.GetInt ("WallQuestAnswer2"));
        Assert.Equal (5, PlayerPrefs.GetInt ("WoodBoxQuestNumber_A1"));
        Assert.Equal (6, PlayerPrefs.GetInt ("SmallBoxQuestNumber3"));
        Assert.Equal (8, PlayerPrefs.GetInt ("CaseQuestNumber4"));
        Assert.Equal (9, PlayerPrefs.GetInt ("SafeQuestNumber5"));
        Assert.Equal (3, UserData.GetBookShelfQuestAnswer (1));
        Assert.True (UserData.GetWallQuestAnswer (2));
        Assert.Equal (5, UserData.GetWoodBoxQuestAnswer ("A", 1));
        Assert.Equal (6, UserData.GetSmallBoxQuestAnswer (3));
        Assert.Equal (8, UserData.GetCaseQuestAnswer (4));
        Assert.Equal (9, UserData.GetSafeQuestAnswer (5));
    }

    [Fact]
    public void FlagReadsOnlyAStoredOneAsTrue ()
    {
        // Only a stored 1 reads as true; other values such as 2 or -1 read as false.
        PlayerPrefs.SetInt ("GameStart", 2);
        PlayerPrefs.SetInt ("GetNoReviewPopup", -1);
        Assert.False (UserData.GetFlag ("GameStart"));
        Assert.False (UserData.IsGetNoReviewPopup ());
    }

    [Fact]
    public void StoreAddressFollowsThePlatform ()
    {
        Initializer.platformMode = Initializer.PlatformMode.iOS;
        Assert.Equal ("https://apps.example/developer/studio", URL.GetStoreURL ());
        Assert.Equal ("https://apps.example/app/help-the-cat-1", URL.HelpTheCat1URL ());
        // platformMode is static, so it stays at Auto after this test; Auto gives the same
        // addresses as Android here.
        foreach (Initializer.PlatformMode mode in new[] { Initializer.PlatformMode.Android, Initializer.PlatformMode.Auto }) {
            Initializer.platformMode = mode;
            Assert.Equal ("https://games.example/developer/studio", URL.GetStoreURL ());
            Assert.Equal ("https://play.example/app/help-the-cat-1", URL.HelpTheCat1URL ());
        }
    }
}
