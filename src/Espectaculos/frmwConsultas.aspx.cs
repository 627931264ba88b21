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
            // Each click builds a new Controladora, which reloads both lists from persistence.
            Controladora controladora = new Controladora("Espectaculo");
            short pIdMonu;
            // Id vacio o invalido: lista vacia, como un Id que no existe
            lstLista.DataSource = System.Int16.TryParse(txtIdMonu.Text, out pIdMonu) ? controladora.Ordenados(pIdMonu) : new System.Collections.Generic.List<Espectaculo>();
            lstLista.DataBind();
        }

        // Todos los espectaculos ordenados por nombre del monumento
        protected void btnOrdenados_Click(object sender, EventArgs e) {
            Controladora controladora = new Controladora("Espectaculo");
            lstLista.DataSource = controladora.OrdenadosMonu();
            lstLista.DataBind();
        }

        /// <summary>
        /// Binds at most one item: the longest espectaculo, or nothing when none exist.
        /// </summary>
        protected void btnMayor_Click(object sender, EventArgs e) {
            Controladora controladora = new Controladora("Espectaculo");
            lstLista.DataSource = controladora.Mayor();
            lstLista.DataBind();
        }
    }
}
