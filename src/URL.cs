/// <summary>
/// Returns link addresses for store pages, related apps and the privacy policy, choosing by
/// Initializer.platformMode. Each platform-aware method starts with a default address. It replaces
/// that address with the iOS one when the mode is iOS and with the Android one when the mode is
/// Android, so Auto and Editor keep the default. In every method here the Android address equals
/// the default. PrivacyPolicyURL returns one address whatever the platform.
/// </summary>
public class URL
{
	public static string GetStoreURL()
	{
		string url;
		url = "https://games.example/developer/studio";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			url = "https://apps.example/developer/studio";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			url = "https://games.example/developer/studio";
		}
		return url;
	}

	public static string OtherAppURL()
	{
		string url;
		url = "https://games.example/developer/studio";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			url = "https://apps.example/developer/studio";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			url = "https://games.example/developer/studio";
		}
		return url;
	}

    public static string EscapeBakeryURL()
    {
        string url;
        url = "https://play.example/app/escape-bakery";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://apps.example/app/escape-bakery";
        } else if (Initializer.platformMode == Initializer.PlatformMode.Android) 
        {
            url = "https://play.example/app/escape-bakery";
        }
        return url;
    }

    public static string HelpTheCat4URL()
    {
        string url;
        url = "https://games.example/app/help-the-cat-4";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://apps.example/app/help-the-cat-4";
        } else if (Initializer.platformMode == Initializer.PlatformMode.Android) 
        {
            url = "https://games.example/app/help-the-cat-4";
        }
        return url;
    }

    public static string HelpTheCat3URL()
    {
        string url;
        url = "https://games.example/app/help-the-cat-3";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://apps.example/app/help-the-cat-3";
        } else if (Initializer.platformMode == Initializer.PlatformMode.Android) 
        {
            url = "https://games.example/app/help-the-cat-3";
        }
        return url;
    }

    public static string HelpTheCat2URL()
    {
        string url;
        url = "https://play.example/app/help-the-cat-2";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://apps.example/app/help-the-cat-2";
        } else if (Initializer.platformMode == Initializer.PlatformMode.Android) 
        {
            url = "https://play.example/app/help-the-cat-2";
        }
        return url;
    }

    public static string HelpTheCat1URL()
    {
        string url;
        url = "https://play.example/app/help-the-cat-1";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://apps.example/app/help-the-cat-1";
        } else if (Initializer.platformMode == Initializer.PlatformMode.Android) 
        {
            url = "https://play.example/app/help-the-cat-1";
        }
        return url;
    }

    public static string CatHouseURL()
    {
        string url;
        url = "https://play.example/app/cat-house";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://apps.example/app/cat-house";
        } else if (Initializer.platformMode == Initializer.PlatformMode.Android) 
        {
            url = "https://play.example/app/cat-house";
        }
        return url;
    }

    public static string YandereURL()
    {
        string url;
        url = "https://play.example/app/crazy-girl-2";
        if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://apps.example/app/crazy-girl-2";
        } else if (Initializer.platformMode == Initializer.PlatformMode.Android) 
        {
            url = "https://play.example/app/crazy-girl-2";
        }
        return url;
    }

    public static string PrivacyPolicyURL()
    {
        string url;
        url = "https://www.publisher.example/static/PrivacyPolicy.html";
        return url;
    }
}
