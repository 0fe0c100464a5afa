/*
 * Provides HtmlHelper extensions that render raw HTML strings for views: a status box and styled
 * text inputs. ShowStatus reads the Status and StatusMessage keys that the ShowStatus class's
 * Add*Message methods write. It looks in ViewData first and in TempData second. If neither holds a
 * status, it falls back to ModelState errors. The box removes itself ten seconds after it is
 * shown.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web;
using OBNENO.ToolBox;

public static class HtmlHelperExtensions
{
    public static ToolBoxContainer ToolBox(this HtmlHelper html)
    {
        return new ToolBoxContainer();
    }

    public static string ShowStatus(this HtmlHelper html, System.Web.Mvc.TempDataDictionary TempData)
    {
        // Status and message always come from the same source. TempData is read only when ViewData
        // has no status, even if ViewData has no message either.
        string status = (html.ViewData["Status"] ?? "") as string;
        string message = (html.ViewData["StatusMessage"] ?? "") as string;

        if (string.IsNullOrEmpty(status))
        {
            status = (TempData["Status"] ?? "") as string;
            message = (TempData["StatusMessage"] ?? "") as string;
        }
        return getStatusMessage(html.ViewData, status, message);
    }

    private static string getStatusMessage(System.Web.Mvc.ViewDataDictionary ViewData, string status, string message)
    {
        string html = "";
        // This string is joined to the format string before string.Format runs, so any brace added
        // here would break formatting. The timeout is 10000 ms.
        string script = "<script type=\"text/javascript\"> ; setTimeout(\"document.getElementById('ErrorParent').removeChild(document.getElementById('ErrorField'))\",10000);";
        script += "</script>";

        // Only Error, Successful and Info get a colour span. Given "Warning" with a valid
        // ModelState, the message is shown unwrapped inside a fieldset of class "Warning".
        if (status == "Error")
            message = "<span style=\"color: #FF0000; \" >" + message + "</span>";
        else if (status == "Successful")
            message = "<span style=\"color: #536F00; \" >" + message + "</span>";
        else if (status == "Info")
            message = "<span style=\"color: #153673; \" >" + message + "</span>";
        else if (!ViewData.ModelState.IsValid)
        {

            status = "Error";
            message = "<span style=\"color: #FF0000; \" >";
            foreach (var pair in ViewData.ModelState)
            {
                foreach (ModelError eror in pair.Value.Errors)
                {
                    message += string.Format("{0}<br/>", HttpUtility.HtmlEncode(eror.ErrorMessage));
                }
            }
            message += "</span>";

        }
        else if (status == "")
            return html;

        //Script varken, bütün sayfalardaki error siliniliyor.
        html += "<div id=\"ErrorParent\"><fieldset id=\"ErrorField\" class=\"{0}\">";
        html += "{1}</fieldset></div> ";

        // Placeholder {0} becomes the fieldset class, which is the status name, and {1} becomes
        // the message markup.
        return string.Format(script + html, status, message);
    }

    public static string TextBoxBlue(this HtmlHelper html, string name, object value, object maxlength) {

        // Only the value is HTML-encoded. The name and maxlength are written as given.
        return string.Format("<input id=\"{0}\" name=\"{0}\" type=\"text\" class=\"txtBlue\" value=\"{1}\" maxlength=\"{2}\"/>", name, HttpUtility.HtmlEncode(value), maxlength);
    }
    public static string TextBoxBlue(this HtmlHelper html, string name, object value, object maxlength, int width)
    {

        return string.Format("<input id=\"{0}\" name=\"{0}\" type=\"text\" class=\"txtBlue\" value=\"{1}\" maxlength=\"{2}\" style=\"width:{3}px\"/>", name, HttpUtility.HtmlEncode(value), maxlength, width);
    }

    /// <summary>
    /// For the name "Items.Price", the id becomes "Items_Price" and the name keeps its dots.
    /// </summary>
    public static string TextBoxBlueGrid(this HtmlHelper html, string name, object value) {
        return string.Format(
        "<input id=\"{2}\" name=\"{0}\" type=\"text\" class=\"txtBlue txtGrid\"   value=\"{1}\"    />", name, HttpUtility.HtmlEncode(value), name.Replace(".", "_"));
    }

    public static string TextBoxBlueL(this HtmlHelper html, string name, object value, object maxlength)
    {
        return string.Format("<input id=\"{0}\" name=\"{0}\" type=\"text\" class=\"txtBlueLarge\"  value=\"{1}\" maxlength=\"{2}\"/>", name, HttpUtility.HtmlEncode(value), maxlength);
    }

    public static string TextAreaBlue(this HtmlHelper html, string name, object value)
    {

        // The value is encoded into the element body.
        return string.Format("<textarea id=\"{0}\" name=\"{0}\" type=\"text\" class=\"txtAreaBlue\" >{1}</textarea>", name, HttpUtility.HtmlEncode(value));
    }

    public static string TextAreaBlue(this HtmlHelper html, string name, object value,int width)
    {

        return string.Format("<textarea id=\"{0}\" name=\"{0}\" type=\"text\" class=\"txtAreaBlue\"  style=\"width:{2}px\" >{1}</textarea>", name, HttpUtility.HtmlEncode(value),width);
    }

}
