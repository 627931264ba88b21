using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Monumentos.Dominio;

namespace Monumentos {
    public partial class frmwConsultas : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {

        }

        // Espectaculos que tiene el monumento
        protected void btnAsignados_Click(object sender, EventArgs e) {
            Controladora controladora = new Controladora("Espectaculo");
            short pIdMonu = System.Int16.Parse(txtIdMonu.Text);
            lstLista.DataSource = controladora.Ordenados(pIdMonu);
            lstLista.DataBind();
        }

        // Todos los espectaculos ordenados por nombre del monumento
        protected void btnOrdenados_Click(object sender, EventArgs e) {
            Controladora controladora = new Controladora("Espectaculo");
            lstLista.DataSource = controladora.OrdenadosMonu();
            lstLista.DataBind();
        }

        protected void btnMayor_Click(object sender, EventArgs e) {
            Controladora controladora = new Controladora("Espectaculo");
            lstLista.DataSource = controladora.Mayor();
            lstLista.DataBind();
        }
    }
}
