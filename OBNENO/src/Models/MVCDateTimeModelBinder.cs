using System;
using System.Globalization;
using System.Web.Mvc;

namespace OBNENO.Models
{
    /// <summary>
    /// Reads dates as the pages write them, day first: dd.MM.yyyy.
    /// </summary>
    public class MVCDateTimeModelBinder : IModelBinder
    {
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            ValueProviderResult value = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            if (value == null)
                return null;
            bindingContext.ModelState.SetModelValue(bindingContext.ModelName, value);
            DateTime date;
            if (DateTime.TryParseExact(value.AttemptedValue, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            bindingContext.ModelState.AddModelError(bindingContext.ModelName, "Tarih gg.aa.yyyy biçiminde girilmelidir");
            return null;
        }
    }
}
