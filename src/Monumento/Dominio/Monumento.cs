/*
 * Holds a monument's short Id and its name, both set through the constructor, and ToString joins
 * them with a hyphen.
 */
using System;

namespace Monumentos.Dominio {
    public class Monumento {
        private short _id;
        private string _nombre;

        public short Id {
            get { return _id; }
            set { _id = value; }
        }

        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// For Id 2 and name Cabildo this gives "2-Cabildo".
        /// </summary>
        public override string ToString() {
            return Id + "-" + Nombre;
        }

        public Monumento(short pId, string pNombre) {
            this.Id = pId;
            this.Nombre = pNombre;
        }

    }// Cierre clase
}// Cierre Namespace
