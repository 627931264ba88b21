using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Monumentos.Dominio;

namespace Monumentos.Persistencia {
    public class pControladora {
        private static string _ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data") + Path.DirectorySeparatorChar;
        private const string MONUMENTOS = "Monumentos.xml";
        private const string ESPECTACULOS = "Espectaculos.xml";

        // Abre los archivos XML, creandolos vacios si faltan
        public pControladora(string pTipo) {
            Directory.CreateDirectory(_ruta);
            if (!File.Exists(_ruta + MONUMENTOS))
                pGestorXML.CrearArchivoXML(_ruta, MONUMENTOS, "Monumentos");
            if (!File.Exists(_ruta + ESPECTACULOS))
                pGestorXML.CrearArchivoXML(_ruta, ESPECTACULOS, "Espectaculos");
        }

        #region Monumento
        public static List<Monumento> DevuelveMonumentos() {
            List<Monumento> lista = new List<Monumento>();
            XmlDocument documento = pGestorXML.CargarArchivoXML(_ruta, MONUMENTOS);
            foreach (XmlNode nodo in documento.DocumentElement.SelectNodes("Monumento"))
                lista.Add(new Monumento(short.Parse(nodo.Attributes["Id"].Value), nodo["Nombre"].InnerText));
            return lista;
        }

        public static void AltaMonumento(Monumento pMonumento) {
            XmlDocument documento = pGestorXML.CargarArchivoXML(_ruta, MONUMENTOS);
            XmlNode nodo = pGestorXML.AgregarNodoHijo(documento, documento.DocumentElement, "Monumento");
            pGestorXML.AgregarAtributoConValor(documento, nodo, "Id", pMonumento.Id.ToString());
            pGestorXML.AgregarNodoHijoConValor(documento, nodo, "Nombre", pMonumento.Nombre);
            documento.Save(_ruta + MONUMENTOS);
        }

        public static void BajaMonumento(Monumento pMonumento) {
            XmlDocument documento = pGestorXML.CargarArchivoXML(_ruta, MONUMENTOS);
            XmlNode nodo = pGestorXML.ObtenerNodoXClave(documento, "Monumento", "Id", pMonumento.Id.ToString());
            documento.DocumentElement.RemoveChild(nodo);
            documento.Save(_ruta + MONUMENTOS);
        }

        public static void ModificarMonumento(short pId, Monumento pMonumento) {
            XmlDocument documento = pGestorXML.CargarArchivoXML(_ruta, MONUMENTOS);
            XmlNode nodo = pGestorXML.ObtenerNodoXClave(documento, "Monumento", "Id", pId.ToString());
            nodo.Attributes["Id"].Value = pMonumento.Id.ToString();
            nodo["Nombre"].InnerText = pMonumento.Nombre;
            documento.Save(_ruta + MONUMENTOS);
        }
        #endregion

        #region Espectaculo
        // Cada espectaculo con su monumento buscado por Id
        public static List<Espectaculo> DevuelveEspectaculos() {
            List<Espectaculo> lista = new List<Espectaculo>();
            List<Monumento> monumentos = DevuelveMonumentos();
            XmlDocument documento = pGestorXML.CargarArchivoXML(_ruta, ESPECTACULOS);
            foreach (XmlNode nodo in documento.DocumentElement.SelectNodes("Espectaculo")) {
                Monumento monumento = monumentos.Find(m => m.Id.ToString() == nodo["Monumento"].InnerText);
                lista.Add(new Espectaculo(short.Parse(nodo.Attributes["Id"].Value), nodo["Titulo"].InnerText, nodo["Descripcion"].InnerText,
                    short.Parse(nodo["Duracion"].InnerText), monumento, nodo["FechaEspectaculo"].InnerText));
            }
            return lista;
        }
        #endregion

    }// Cierre clase
}// Cierre namespace
