// Stand-in for the chrome that a web part zone draws around a part. Mono's System.Web has no zones,
// and its WebPart.Direction throws, so a part cannot render its own frame: this adapter renders
// the frame as a div with the part's client ID around the part's own RenderContents.
using System.Web.UI;
using System.Web.UI.WebControls.Adapters;

namespace stubs
{
    public class WebPartChrome : WebControlAdapter
    {
        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, Control.ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderContents(writer);
            writer.RenderEndTag();
        }
    }
}
