namespace Monumentos {
    public partial class frmwConsultas {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtIdMonu;
        protected global::System.Web.UI.WebControls.Button btnAsignados;
        protected global::System.Web.UI.WebControls.Button btnOrdenados;
        protected global::System.Web.UI.WebControls.Button btnMayor;
        protected global::System.Web.UI.WebControls.ListBox lstLista;
    }
}
