/// <summary>
/// Serves localized text from one resource set through a lazily created ResourceManager and a
/// culture that callers set once. Every getter looks up a fixed key with the stored culture, and
/// while that culture is null ResourceManager uses the current UI culture. ExpiryNoticeForm calls
/// SetCulture before reading any text, so the strings it shows follow that culture. Several getter
/// names differ from their keys, and the key, not the name, decides which text comes back.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal sealed class LocalizedStrings {
    
    /// <summary>
    /// Created on the first GetResourceManager call and reused by every getter after that.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceManager;
    
    /// <summary>
    /// Culture passed to every lookup; it stays null until SetCulture is called.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal LocalizedStrings() {
    }

    /// <summary>
    /// Creates the manager only while the field is still null, so the first call pays the setup
    /// cost and later calls return the same instance.
    /// </summary>
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (resourceManager == null) {
            // Reads resources under the base name Splash.Languages.Language from the assembly
            // holding this class. Lookups fall back from a specific culture to its neutral culture
            // and then to the default resources.
            resourceManager = new global::System.Resources.ResourceManager("Splash.Languages.Language", typeof(LocalizedStrings).Assembly);
        }
        return resourceManager;
    }

    /// <summary>
    /// Returns the culture last given to SetCulture, or null if none was set.
    /// </summary>
    internal static global::System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }

    /// <summary>
    /// Affects only lookups made after this call; text already copied into controls is not
    /// refreshed.
    /// </summary>
    internal static void SetCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }

    /// <summary>
    /// Like every getter here, this returns null when the key is found in no resource set along the
    /// fallback chain.
    /// </summary>
    internal static string GetCancelButtonText() {
        return GetResourceManager().GetString("CancelButtonText", resourceCulture);
    }
    
    /// <summary>
    /// ExpiryNoticeForm reads none of the FormBorder entries; each getter below follows the same
    /// pattern of one key lookup with the stored culture.
    /// </summary>
    internal static string GetFormBorderDoubleClick() {
        return GetResourceManager().GetString("FormBorderDoubleClick", resourceCulture);
    }
    
    internal static string GetFormBorderLeftClickClose() {
        return GetResourceManager().GetString("FormBorderLeftClickClose", resourceCulture);
    }
    
    internal static string GetFormBorderLeftClickMinimize() {
        return GetResourceManager().GetString("FormBorderLeftClickMinimize", resourceCulture);
    }
    
    internal static string GetFormBorderLeftClickMinMax() {
        return GetResourceManager().GetString("FormBorderLeftClickMinMax", resourceCulture);
    }
    
    internal static string GetFormBorderLeftClickRestore() {
        return GetResourceManager().GetString("FormBorderLeftClickRestore", resourceCulture);
    }
    
    internal static string GetFormBorderLeftHold() {
        return GetResourceManager().GetString("FormBorderLeftHold", resourceCulture);
    }

    internal static string GetFormBorderRightClickClose() {
        return GetResourceManager().GetString("FormBorderRightClickClose", resourceCulture);
    }
    
    internal static string GetFormBorderRightClickMinimize() {
        return GetResourceManager().GetString("FormBorderRightClickMinimize", resourceCulture);
    }
    
    internal static string GetFormBorderRightClickMinMax() {
        return GetResourceManager().GetString("FormBorderRightClickMinMax", resourceCulture);
    }

    internal static string GetFormBorderRightClickRestore() {
        return GetResourceManager().GetString("FormBorderRightClickRestore", resourceCulture);
    }

    internal static string GetHtmlMessageBody1() {
        return GetResourceManager().GetString("HtmlMessageBody1", resourceCulture);
    }
    
    /// <summary>
    /// Format the form reads when the expiry is more than one day ahead; it passes LabelName and
    /// the day count, for example 5, as arguments.
    /// </summary>
    internal static string GetExpiresInDaysFormat() {
        return GetResourceManager().GetString("HtmlMessageBody3ExpiresBeyond1DayText", resourceCulture);
    }
    
    /// <summary>
    /// Format for an expiry exactly one day ahead; the form passes LabelName and the day count 1.
    /// </summary>
    internal static string GetExpiresTomorrowFormat() {
        return GetResourceManager().GetString("HtmlMessageBody3ExpiresDayText", resourceCulture);
    }
    
    /// <summary>
    /// Format for a negative day count within the 14-day window; the form passes only LabelName.
    /// </summary>
    internal static string GetExpiredFormat() {
        return GetResourceManager().GetString("HtmlMessageBody3ExpiresExpiredText", resourceCulture);
    }
    
    /// <summary>
    /// Format for an expiry of 0 days; the form passes only LabelName.
    /// </summary>
    internal static string GetExpiresTodayFormat() {
        return GetResourceManager().GetString("HtmlMessageBody3ExpiresTodayText", resourceCulture);
    }

    internal static string GetHtmlMessageBody4Change() {
        return GetResourceManager().GetString("HtmlMessageBody4Change", resourceCulture);
    }

    internal static string GetHtmlMessageBody4A() {
        return GetResourceManager().GetString("HtmlMessageBody4A", resourceCulture);
    }

    internal static string GetHtmlMessageBody4B() {
        return GetResourceManager().GetString("HtmlMessageBody4B", resourceCulture);
    }

    internal static string GetHtmlMessageBody4C() {
        return GetResourceManager().GetString("HtmlMessageBody4C", resourceCulture);
    }

    internal static string GetHtmlMessageBody4D() {
        return GetResourceManager().GetString("HtmlMessageBody4D", resourceCulture);
    }

    internal static string GetHtmlMessageBody4E() {
        return GetResourceManager().GetString("HtmlMessageBody4E", resourceCulture);
    }
    
    internal static string GetHtmlMessageBody5FromHyperlink() {
        return GetResourceManager().GetString("HtmlMessageBody5FromHyperlink", resourceCulture);
    }
    
    internal static string GetHtmlMessageBody5FromHyperlinkText() {
        return GetResourceManager().GetString("HtmlMessageBody5FromHyperlinkText", resourceCulture);
    }

    /// <summary>
    /// Read from the HtmlMessageBody5MoreInfo entry; the form puts it on its button when the expiry
    /// is within 14 days either side.
    /// </summary>
    internal static string GetRenewButtonText() {
        return GetResourceManager().GetString("HtmlMessageBody5MoreInfo", resourceCulture);
    }

    internal static string GetHtmlMessageBody5To() {
        return GetResourceManager().GetString("HtmlMessageBody5To", resourceCulture);
    }

    internal static string GetHtmlMessageBody6AddedText() {
        return GetResourceManager().GetString("HtmlMessageBody6AddedText", resourceCulture);
    }
    
    internal static string GetHtmlMessageBody6ExpiredText() {
        return GetResourceManager().GetString("HtmlMessageBody6ExpiredText", resourceCulture);
    }
    
    internal static string GetHtmlMessageBody6TerminatedText() {
        return GetResourceManager().GetString("HtmlMessageBody6TerminatedText", resourceCulture);
    }
    
    internal static string GetHtmlMessageBody6UpdatedText() {
        return GetResourceManager().GetString("HtmlMessageBody6UpdatedText", resourceCulture);
    }
    
    internal static string GetHtmlMessageBodyNotificationKeyText() {
        return GetResourceManager().GetString("HtmlMessageBodyNotificationKeyText", resourceCulture);
    }

    internal static string GetHtmlMessageBodyUsersMatching() {
        return GetResourceManager().GetString("HtmlMessageBodyUsersMatching", resourceCulture);
    }

    internal static string GetHtmlMessageBodyUsersMustExist() {
        return GetResourceManager().GetString("HtmlMessageBodyUsersMustExist", resourceCulture);
    }

    internal static string GetHtmlMessageBodyUsersNotMatching() {
        return GetResourceManager().GetString("HtmlMessageBodyUsersNotMatching", resourceCulture);
    }

    internal static string GetNfoAge() {
        return GetResourceManager().GetString("NfoAge", resourceCulture);
    }
    
    internal static string GetNfoFifteenMinutesFrame() {
        return GetResourceManager().GetString("NfoFifteenMinutesFrame", resourceCulture);
    }
    
    internal static string GetNfoInterval() {
        return GetResourceManager().GetString("NfoInterval", resourceCulture);
    }

    internal static string GetSplashEdition() {
        return GetResourceManager().GetString("SplashEdition", resourceCulture);
    }
    
    /// <summary>
    /// Heading label text, read from the SplashEuf entry.
    /// </summary>
    internal static string GetTitleText() {
        return GetResourceManager().GetString("SplashEuf", resourceCulture);
    }
    
    internal static string GetSplashEufExpiring() {
        return GetResourceManager().GetString("SplashEufExpiring", resourceCulture);
    }
    
    /// <summary>
    /// Third bullet label text, read from the SplashEuv entry.
    /// </summary>
    internal static string GetBullet3Text() {
        return GetResourceManager().GetString("SplashEuv", resourceCulture);
    }
    
    internal static string GetSplashEuvExpiring() {
        return GetResourceManager().GetString("SplashEuvExpiring", resourceCulture);
    }
    
    /// <summary>
    /// Fourth bullet label text, read from the SplashFooter entry.
    /// </summary>
    internal static string GetBullet4Text() {
        return GetResourceManager().GetString("SplashFooter", resourceCulture);
    }

    /// <summary>
    /// Second bullet label text, read from the SplashModules entry.
    /// </summary>
    internal static string GetBullet2Text() {
        return GetResourceManager().GetString("SplashModules", resourceCulture);
    }

    internal static string GetSplashNotifier() {
        return GetResourceManager().GetString("SplashNotifier", resourceCulture);
    }

    internal static string GetSplashPlugins() {
        return GetResourceManager().GetString("SplashPlugins", resourceCulture);
    }

    internal static string GetSplashProcesses() {
        return GetResourceManager().GetString("SplashProcesses", resourceCulture);
    }

    /// <summary>
    /// Default button text, which the form replaces with GetRenewButtonText inside the renewal
    /// window.
    /// </summary>
    internal static string GetButtonText() {
        return GetResourceManager().GetString("SplashRenewalButtonText", resourceCulture);
    }
    
    /// <summary>
    /// Message label text below the logo, read from the SplashSize entry.
    /// </summary>
    internal static string GetMessageText() {
        return GetResourceManager().GetString("SplashSize", resourceCulture);
    }
    
    internal static string GetSplashSizeCheck() {
        return GetResourceManager().GetString("SplashSizeCheck", resourceCulture);
    }
    
    /// <summary>
    /// First bullet label text, read from the SplashStats entry.
    /// </summary>
    internal static string GetBullet1Text() {
        return GetResourceManager().GetString("SplashStats", resourceCulture);
    }

    internal static string GetSplashTray() {
        return GetResourceManager().GetString("SplashTray", resourceCulture);
    }

    internal static string GetSplashUsers() {
        return GetResourceManager().GetString("SplashUsers", resourceCulture);
    }
}
