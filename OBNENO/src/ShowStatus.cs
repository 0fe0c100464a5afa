using System.Web.Mvc;


/// <summary>
/// Records a status and message for HtmlHelperExtensions.ShowStatus to render. Each method
/// overwrites both the Status and StatusMessage keys, so only the last call before rendering is
/// shown. The ViewData overloads last for the current view only. The TempData overloads carry the
/// message across a redirect to the next request.
/// </summary>
public static class ShowStatus
{
    public static void AddSuccessMessage(this ViewDataDictionary dictionary, string message)
    {
        dictionary["Status"] = "Successful";
        dictionary["StatusMessage"] = message;
    }

    public static void AddErrorMessage(this ViewDataDictionary dictionary, string message)
    {
            dictionary["Status"] = "Error";
            dictionary["StatusMessage"] = message;
    }

    public static void AddInfoMessage(this ViewDataDictionary dictionary, string message)
    {
            dictionary["Status"] = "Info";
            dictionary["StatusMessage"] = message;
    }

    public static void AddWarningMessage(this ViewDataDictionary dictionary, string message)
    {
        // Warning has no colour branch in getStatusMessage, so this message is shown as given,
        // with no span.
        dictionary["Status"] = "Warning";
        dictionary["StatusMessage"] = message;
    }



    /// <summary>
    /// Use the TempData forms before RedirectToAction. ShowStatus reads TempData only when ViewData
    /// holds no Status.
    /// </summary>
    public static void AddSuccessMessage(this TempDataDictionary dictionary, string message)
    {
        dictionary["Status"] = "Successful";
        dictionary["StatusMessage"] = message;
    }

    public static void AddErrorMessage(this TempDataDictionary dictionary, string message)
    {
        dictionary["Status"] = "Error";
        dictionary["StatusMessage"] = message;
    }

    public static void AddInfoMessage(this TempDataDictionary dictionary, string message)
    {
        dictionary["Status"] = "Info";
        dictionary["StatusMessage"] = message;
    }

    public static void AddWarningMessage(this TempDataDictionary dictionary, string message)
    {
        dictionary["Status"] = "Warning";
        dictionary["StatusMessage"] = message;
    }
}
