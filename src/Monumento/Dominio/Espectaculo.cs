using System;

namespace Monumentos.Dominio {
    /// <summary>
    /// Holds a show's six values and offers two ordering predicates that Controladora's bubble
    /// sorts use to decide swaps.
    /// </summary>
    public class Espectaculo {
        private short _id;
        private string _titulo;
        private string _descripcion;
        private short _duracion;
        private Monumento _monumento;
        private string _fechaEspectaculo;

        public short Id {
            get { return _id; }
            set { _id = value; }
        }

        public string Titulo {
            get { return _titulo; }
            set { _titulo = value; }
        }

        public string Descripcion {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        public short Duracion {
            get { return _duracion; }
            set { _duracion = value; }
        }

        public Monumento Monumento {
            get { return _monumento; }
            set { _monumento = value; }
        }

        public string FechaEspectaculo {
            get { return _fechaEspectaculo; }
            set { _fechaEspectaculo = value; }
        }

        /// <summary>
        /// Joins all values with hyphens; a null Monumento or text becomes an empty segment between
        /// hyphens.
        /// </summary>
        public override string ToString() {
            return Id + "-" + Titulo + "-" + Descripcion + "-" + Duracion + "-" + Monumento + "-" + FechaEspectaculo;
        }

        public Espectaculo(short pId, string pTitulo, string pDescripcion, short pDuracion, Monumento pMonumento, string pFechaEspectaculo) {
            this.Id = pId;
            this.Titulo = pTitulo;
            this.Descripcion = pDescripcion;
            this.Duracion = pDuracion;
            this.Monumento = pMonumento;
            this.FechaEspectaculo = pFechaEspectaculo;
        }

        // Compara titulos
        public bool Ordenado(Espectaculo pEspectaculo) {
            return (this.Titulo.ToUpper().CompareTo(pEspectaculo.Titulo.ToUpper()) > 0 ? true : false);
        }

        // Compara nombres de monumentos (sin monumento va primero)
        public bool OrdenadoMonu(Espectaculo pEspectaculo) {
            return ((this.Monumento?.Nombre ?? "").ToUpper().CompareTo((pEspectaculo.Monumento?.Nombre ?? "").ToUpper()) > 0 ? true : false);
        }

        /// <summary>
        /// Leaves every field at its default: zero for the shorts, null for the rest.
        /// </summary>
        public Espectaculo() {
        }

    }// Cierre clase
}// Cierre Namespace
