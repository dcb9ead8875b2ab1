/*
 * An ASP.NET web part that shows a Silverlight control loaded from a shared, editable package
 * path. OnLoad makes sure the page has a ScriptManager, CreateChildControls builds the child
 * control, and RenderContents writes only that child.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.SilverlightControls;



namespace myPart
{
        public partial class Flipper : WebPart
        {
        private string _mySource;
        private Silverlight slc;
        
        /// <summary>
        /// Shared scope stores one value for every user, and WebBrowsable exposes it for editing.
        /// </summary>
        [WebBrowsable(true),
        Personalizable(PersonalizationScope.Shared),
        WebDisplayName("mySource")]
        public string mySource
        {    get
         {
             return _mySource;
          }
             set
          {
          _mySource = value;
          } }
           

         // constructor 
         public Flipper()
          {
             // This default applies until a personalized value replaces it.
             _mySource = "ClientBin/demo1.xap";
             slc = null;
             this.Height = 400;
        }

     

       protected override void OnLoad(EventArgs e)
        {
            ScriptManager sManager =
               ScriptManager.GetCurrent(Page);
            // A page allows only one ScriptManager, so one is added only when none exists.
            if (sManager == null)
            {
                sManager = new ScriptManager();
                Controls.Add(sManager);
            }
            base.OnLoad(e);
        }


         protected override void RenderContents(HtmlTextWriter writer)
         {
             // This creates slc if nothing has triggered child creation before rendering.
             EnsureChildControls();
             if (slc != null) slc.RenderControl(writer);   
         }

       
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            slc = new Silverlight();
            // Source and height are copied once at creation, so later changes to either do not
            // reach an already built child. The default gives 600 by 400.
            slc.Source = mySource;
            slc.Width = 600;
            slc.Height = this.Height;
            Controls.Add(slc);

        }

    }
}
