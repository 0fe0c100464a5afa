/*
 * Builds the HTML markup for a toolbar. Callers chain Title, Items and the Add overloads, each of
 * which returns the same container. Every Add overload ends in one of two four-argument forms that
 * append a ToolBoxItemSetting to an ordered list. The enum form maps a ToolBoxItem to a fixed
 * submit name and CSS class, while the string form takes both directly. Render then joins
 * everything into a single table: a title cell, then one link div per entry marked to show,
 * followed by a hidden operation input.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace OBNENO.ToolBox
{
    public class ToolBoxContainer
    {
        /// <summary>
        /// Entries are kept in the order they are added, and Render emits them in that order;
        /// duplicates are kept as separate entries.
        /// </summary>
        IList<ToolBoxItemSetting> container = new List<ToolBoxItemSetting>();
        /// <summary>
        /// Stays null until Title is called, and string.Format in Render writes a null title as
        /// empty text.
        /// </summary>
        string title;

        public ToolBoxContainer()
        {

        }


        public ToolBoxContainer Title(string titleOfTheToolBox)
        {
            title = titleOfTheToolBox;
            return this;
        }

        /// <summary>
        /// Runs the caller's action right away against this same container, so a lambda can chain
        /// several Add calls inside the Items block.
        /// </summary>
        public ToolBoxContainer Items(Action<ToolBoxContainer> addAction)
        {
            addAction(this);
            return this;
        }

        /// <summary>
        /// The shorter overloads fill in the missing arguments: toShow defaults to true and url
        /// defaults to the empty string.
        /// </summary>
        public ToolBoxContainer Add(ToolBoxItem item)
        {
            this.Add(item,true);
            return this;
        }

        public ToolBoxContainer Add(ToolBoxItem item,bool toShow)
        {
            this.Add(item, "", toShow);
            return this;
        }

        public ToolBoxContainer Add(ToolBoxItem item ,string url)
        {
            this.Add(item, url,true);
            return this;
        }

        public ToolBoxContainer Add(ToolBoxItem item ,string url,bool toShow)
        {
            ToolBoxItemSetting setting = null;
            // An enum value without a case leaves setting null, and the null is still added, so
            // Render would then throw on item.show.
            switch (item)
            {
                case ToolBoxItem.Close:
                    // Close is the only item given a default url: a null or empty url becomes
                    // "../Index", so Close renders as a plain link rather than as a submit.
                    if (string.IsNullOrEmpty(url))
                        url = "../Index";
                    setting = new ToolBoxItemSetting("Close", "lnkClose", url, toShow);
                    break;
                case ToolBoxItem.Create:
                    setting = new ToolBoxItemSetting("Create", "lnkCreate", url, toShow);
                    break;
                case ToolBoxItem.Delete:
                    setting = new ToolBoxItemSetting("Delete", "lnkDeleteBox", url, toShow);
                    break;
                case ToolBoxItem.Details:
                    setting = new ToolBoxItemSetting("Details", "lnkDetails", url, toShow);
                    break;
                case ToolBoxItem.Edit:
                    setting = new ToolBoxItemSetting("Edit", "lnkEdit", url, toShow);
                    break;
                case ToolBoxItem.Help:
                    setting = new ToolBoxItemSetting("Help", "lnkHelp", url, toShow);
                    break;
                case ToolBoxItem.Print:
                    setting = new ToolBoxItemSetting("Print", "lnkPrint", url, toShow);
                    break;
                case ToolBoxItem.Save:
                    setting = new ToolBoxItemSetting("Save", "lnkSave", url, toShow);
                    break;
                case ToolBoxItem.Search:
                    setting = new ToolBoxItemSetting("Search", "lnkSearch", url, toShow);
                    break;
                case ToolBoxItem.Report:
                    setting = new ToolBoxItemSetting("Report", "lnkReport", url, toShow);
                    break;
                case ToolBoxItem.Approve:
                    setting = new ToolBoxItemSetting("Approve", "lnkApprove", url, toShow);
                    break;
                case ToolBoxItem.Finish:
                    setting = new ToolBoxItemSetting("Finish", "lnkFinish", url, toShow);
                    break;
                case ToolBoxItem.Deny:
                    setting = new ToolBoxItemSetting("Deny", "lnkDeny", url, toShow);
                    break;
                case ToolBoxItem.ExportToExel:
                    setting = new ToolBoxItemSetting("ExportToExel", "lnkExcel", url, toShow);
                    break;
                // PrintSubmit uses the same lnkPrint class as Print but a different submit name,
                // so with no url it renders as ToolBoxSubmit('PrintSubmit').
                case ToolBoxItem.PrintSubmit:
                    setting = new ToolBoxItemSetting("PrintSubmit", "lnkPrint", url, toShow);
                    break;
                case ToolBoxItem.Continue:
                    setting = new ToolBoxItemSetting("Continue", "lnkContinue", url, toShow);
                    break;
            }

            container.Add(setting);
            return this;
        }

        /// <summary>
        /// Accepts any submit name and class. For example, Add("Export", "lnkExcel") stores cssName
        /// "lnkTB lnkExcel", an empty url and show set to true.
        /// </summary>
        public ToolBoxContainer Add(string submitName, string cssName)
        {
            this.Add(submitName, cssName, "",true);
            return this;
        }

        public ToolBoxContainer Add(string submitName, string cssName, string url)
        {
            this.Add(submitName, cssName, url,true);
            return this;
        }

        public ToolBoxContainer Add(string submitName, string cssName, bool toShow)
        {
            this.Add(submitName, cssName,"" ,toShow);
            return this;
        }

        public ToolBoxContainer Add(string submitName, string cssName, string url,bool toShow)
        {
            container.Add(new ToolBoxItemSetting(submitName, cssName, url,toShow));
            return this;
        }


        /// <summary>
        /// Builds the markup by string concatenation; entries whose show flag is false add nothing
        /// to the output.
        /// </summary>
        public string Render()
        {
              string res="";

              res+="<table id=\"GridToolBox\" cellspacing=\"0\" cellpadding=\"0\">";
              res+="<tr>";
              res+="<td class=\"left pngfix\">  </td>";
              res+=string.Format("<td style=\"padding-top:20px;\" class=\"middle hdr pngfix\"> {0} </td>",title);
              res+="<td class=\"middle pngfix\">";
              res+=" <div id=\"GridToolBoxItems\">";
              
              // Counts only the entries that are shown, so a separator pair goes before every
              // shown link except the first. For example, Save shown, Edit hidden and Close shown
              // render as Save, separator, Close.
              int sayac=0;
              foreach(var item in container)
              {
                  if (item.show)
                  {
                      if (sayac != 0)
                      {
                          res += string.Format("<div class=\"splitWhite\" ></div><div class=\"splitBlack\"></div>");
                      }

                      // With no url, the link's onclick calls ToolBoxSubmit with the submit name
                      // and its href is "#". With a url, the href points to that url and onclick
                      // is empty.
                      if (string.IsNullOrEmpty(item.url))
                          res += string.Format("<div class=\"{0}\" ><a onclick=\"ToolBoxSubmit('{1}');\" href=\"#\" ><span class=\"pngfix\" ></span></a></div>", item.cssName, item.submitName);
                      else
                          res += string.Format("<div class=\"{0}\" ><a onclick=\"\" href=\"{1}\" ><span class=\"pngfix\" ></span></a></div>", item.cssName, item.url);

                      sayac++;
                  }
              }

              // Emitted once after the items, whether or not any of them were shown.
              res+="<input id=\"operation\" type=\"hidden\" name=\"operation\" value=\"\" />";
              

              res+="</div> </td>";
              
              res+=" <td class=\"right pngfix\"></td>";
              res+="</tr>";
              res+="</table>";
              return res;

        }

        

        
    }
}
