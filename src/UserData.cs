/*
 * Wraps Unity PlayerPrefs with named accessors for progress flags, inventory slots, the play
 * counter, the review opt-out and each puzzle's stored answers, and holds a few static session
 * values. Booleans are stored as integers 1 or 0 through GetBool and SetBool. Most keys are a
 * fixed prefix joined to a number or string, such as "Item3" for bag slot 3. Keys that were never
 * written read back as 0 or false.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class UserData : MonoBehaviour
{
    /// <summary>
    /// These statics live in memory only and are never written to PlayerPrefs.
    /// </summary>
    public static int nowRoomNumber = 0;
    public static int selectedItem;
    public static bool isDetail;

    public static bool GetFlag(string progress)
    {
        // The flag name itself is the PlayerPrefs key, so a flag shares one key space with every
        // other value stored here.
        return GetBool (string.Empty + progress, false);
    }
    public static void SetFlag(string progress, bool flag = true)
    {
        SetBool (string.Empty + progress, flag);
    }

    public static int GetInt(string name)
    {
        return PlayerPrefs.GetInt (name);
    }
    public static void SetInt(string name, int number)
    {
        PlayerPrefs.SetInt (name, number);
    }

    public static int GetItemNumber(int itemBagNumber)
    {
        // Reads key "Item" plus the slot number, for example "Item3", and returns 0 for a slot
        // never written.
        return PlayerPrefs.GetInt ("Item" + itemBagNumber);
    }
    public static void SetItemNumber(int itemBagNumber, int itemNumber)
    {
        PlayerPrefs.SetInt ("Item" + itemBagNumber, itemNumber);
    }

    public static int GetPlayCount()
    {
        return PlayerPrefs.GetInt ("PlayCount");
    }
    public static void SetPlayCount()
    {
        // Read, add one, write: the first call stores 1 because an unset key reads as 0.
        PlayerPrefs.SetInt ("PlayCount", GetPlayCount() + 1);
    }

    public static bool IsGetNoReviewPopup()
    {
        return GetBool ("GetNoReviewPopup", false);
    }
    public static void SetGetNoReviewPopup(bool flag = true)
    {
        SetBool ("GetNoReviewPopup", flag);
    }

    public static int GetBookShelfQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt ("BookShelfQuestNumber" + number);
    }
    public static void SetBookShelfQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt ("BookShelfQuestNumber" + number, count);
    }

    public static bool GetWallQuestAnswer(int number)
    {
        return GetBool ("WallQuestAnswer" + number, false);
    }
    public static void SetWallQuestAnswer(int number, bool flag)
    {
        SetBool ("WallQuestAnswer" + number, flag);
    }

    public static int GetWoodBoxQuestAnswer(string type, int number)
    {
        // The key joins prefix, type and number with no separator. Type "A" with number 12 and
        // type "A1" with number 2 therefore both read "WoodBoxQuestNumber_A12".
        return PlayerPrefs.GetInt ("WoodBoxQuestNumber_" + type + number);
    }
    public static void SetWoodBoxQuestAnswer(string type, int number, int count)
    {
        PlayerPrefs.SetInt ("WoodBoxQuestNumber_" + type + number, count);
    }

    public static int GetSmallBoxQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt ("SmallBoxQuestNumber" + number);
    }
    public static void SetSmallBoxQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt ("SmallBoxQuestNumber" + number, count);
    }

    public static int GetCaseQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt ("CaseQuestNumber" + number);
    }
    public static void SetCaseQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt ("CaseQuestNumber" + number, count);
    }

    public static int GetSafeQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt ("SafeQuestNumber" + number);
    }
    public static void SetSafeQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt ("SafeQuestNumber" + number, count);
    }

    // bool値を保存するメソッドです
    private static bool GetBool(string key, bool defalutValue)
    {
        var val = PlayerPrefs.GetInt (key, defalutValue ? 1 : 0);
        // Any stored value other than 1 reads as false, including an integer saved under the same
        // key by another setter.
        return val == 1;
    }
    private static void SetBool(string key, bool value)
    {
        // Stores true as 1 and false as 0, matching the test in GetBool.
        PlayerPrefs.SetInt (key, value ? 1 : 0);
    }
}
