namespace iTextSharpProject
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm formPdf;

        protected global::System.Web.UI.WebControls.Label lblTitel;

        protected global::System.Web.UI.WebControls.Button btnCreatePdf;

        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
