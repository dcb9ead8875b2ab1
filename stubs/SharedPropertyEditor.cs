// Stand-in for the web part framework's editor (an EditorZone with a PropertyGridEditorPart) and
// its shared personalization store, which Mono's System.Web lacks. For each part beside it, each
// WebBrowsable(true) property is an input named "{part ID}.{property name}"; a posted value is
// kept in application state, one value for every user, and set on the part on every request.
using System;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;

namespace stubs
{
    public class SharedPropertyEditor : Control
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (Control part in Parent.Controls)
            {
                foreach (PropertyInfo property in BrowsableProperties(part))
                {
                    string name = part.ID + "." + property.Name;
                    if (Page.Request.Form[name] != null)
                        Page.Application[name] = Page.Request.Form[name];
                    if (Page.Application[name] != null)
                        property.SetValue(part, Page.Application[name], null);
                }
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            foreach (Control part in Parent.Controls)
            {
                foreach (PropertyInfo property in BrowsableProperties(part))
                {
                    WebDisplayNameAttribute display = (WebDisplayNameAttribute)Attribute.GetCustomAttribute(property, typeof(WebDisplayNameAttribute));
                    writer.Write("<label>{0} {1} <input name=\"{0}.{2}\" value=\"{3}\"></label>", part.ID,
                        HttpUtility.HtmlEncode(display == null ? property.Name : display.DisplayName), property.Name,
                        HttpUtility.HtmlAttributeEncode((string)property.GetValue(part, null)));
                }
            }
            writer.Write("<input type=\"submit\">");
        }

        static PropertyInfo[] BrowsableProperties(Control part)
        {
            if (!(part is WebPart))
                return new PropertyInfo[0];
            return Array.FindAll(part.GetType().GetProperties(), delegate(PropertyInfo property)
            {
                WebBrowsableAttribute browsable = (WebBrowsableAttribute)Attribute.GetCustomAttribute(property, typeof(WebBrowsableAttribute));
                return browsable != null && browsable.Browsable;
            });
        }
    }
}
