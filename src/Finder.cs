using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.SilverlightControls;

namespace myPart
{
    public partial class Finder : WebPart
    {
        string _mySource = null;
        Silverlight slc = null;

        /// <summary>
        /// Editors can change this in the browser, and with Shared scope the value applies to every
        /// user.
        /// </summary>
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        [WebDisplayName("mySource")]

        public string mySource
        {
            get { return this._mySource; }
            set { this._mySource = value; }
        }

        public Finder()
        {
            // The package loads from this path until an editor sets another one.
            this._mySource = "ClientBin/SLChicago.xap"; // Set default source.
            this.slc = null;  // Initialize childcontrol.
            this.Height = new Unit(400);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // ScriptManager must be present on the page for Silverlight controls to work.
            ScriptManager sMgr = ScriptManager.GetCurrent(this.Page);
            // A page allows only one ScriptManager, so a new one is added only when the page has
            // none.
            if (sMgr == null)
            {
                sMgr = new ScriptManager();
                Controls.Add(sMgr);
            }
        }
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Create then render controls.
            this.EnsureChildControls();        

            // Make sure control is not null before rendering it.
            if (this.slc != null)
            {
                this.slc.RenderControl(writer);
               
            }
        }
        protected override void CreateChildControls()
        {
            // Instance new control.
            this.slc = new Silverlight();
            this.slc.Source = mySource;
            this.slc.Width = new Unit(500);
            // The control follows the web part's height, which is 400 unless changed, while the
            // width stays fixed at 500.
            this.slc.Height = this.Height;     
          
            // Add control to page.
            this.Controls.Add(slc);
            
            // The base call comes after the child is added, so the Silverlight control is already
            // in Controls.
            base.CreateChildControls();
        }
    }
}
