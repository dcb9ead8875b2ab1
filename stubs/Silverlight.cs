// Stand-in for the Silverlight SDK's ASP.NET server control (System.Web.Silverlight.dll), which no
// registry serves: it renders the plug-in's object tag for Source at the control's width and height.
using System.Web;
using System.Web.UI.WebControls;

namespace System.Web.UI.SilverlightControls
{
    public class Silverlight : WebControl
    {
        public string Source { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<object type=\"application/x-silverlight-2\" data=\"data:application/x-silverlight-2,\" width=\"{0}\" height=\"{1}\">"
                + "<param name=\"source\" value=\"{2}\"></object>", Width, Height, HttpUtility.HtmlAttributeEncode(Source));
        }
    }
}
