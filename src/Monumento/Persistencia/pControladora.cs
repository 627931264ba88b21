/*
 * Stores monuments and shows in two XML files under App_Data, next to the application's base
 * directory, with static methods that list, add, remove and modify entries. Each method loads the
 * whole file through pGestorXML, edits the document in memory and saves it back. Nothing is cached
 * between calls, so every read reflects the disk. Shows keep only their monument's Id, and
 * DevuelveEspectaculos rebuilds the link by first reading all monuments. Constructing a
 * pControladora creates the folder and any missing file before the static methods read them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Monumentos.Dominio;

namespace Monumentos.Persistencia {
    public class pControladora {
        /// <summary>
        /// Ends with the directory separator so that _ruta + MONUMENTOS forms a full path, for
        /// example .../App_Data/Monumentos.xml.
        /// </summary>
        private static string _ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data") + Path.DirectorySeparatorChar;
        private const string MONUMENTOS = "Monumentos.xml";
        private const string ESPECTACULOS = "Espectaculos.xml";

        // Abre los archivos XML, creandolos vacios si faltan
        public pControladora(string pTipo) {
            // CreateDirectory does nothing if the folder already exists, so the constructor can
            // run any number of times.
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
            // Each Monumento element gives its Id from the attribute and its name from the Nombre
            // child; short.Parse throws if the attribute is not a number in the short range.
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
            // The node is found by the old Id pId, and then both the Id attribute and the name are
            // overwritten. An entry can be renumbered this way: pId 1 with a monument of Id 3
            // leaves the node with Id "3".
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
                // The match compares text, so a show links only when the element holds the exact
                // string form of the Id. "2" finds monument 2, but "02" or an empty element does
                // not, and Find then gives null as the show's monument.
                Monumento monumento = monumentos.Find(m => m.Id.ToString() == nodo["Monumento"].InnerText);
                lista.Add(new Espectaculo(short.Parse(nodo.Attributes["Id"].Value), nodo["Titulo"].InnerText, nodo["Descripcion"].InnerText,
                    short.Parse(nodo["Duracion"].InnerText), monumento, nodo["FechaEspectaculo"].InnerText));
            }
            return lista;
        }

        public static void AltaEspectaculo(Espectaculo pEspectaculo) {
            XmlDocument documento = pGestorXML.CargarArchivoXML(_ruta, ESPECTACULOS);
            NodoEspectaculo(documento, pEspectaculo);
            documento.Save(_ruta + ESPECTACULOS);
        }

        public static void BajaEspectaculo(Espectaculo pEspectaculo) {
            XmlDocument documento = pGestorXML.CargarArchivoXML(_ruta, ESPECTACULOS);
            XmlNode nodo = pGestorXML.ObtenerNodoXClave(documento, "Espectaculo", "Id", pEspectaculo.Id.ToString());
            documento.DocumentElement.RemoveChild(nodo);
            documento.Save(_ruta + ESPECTACULOS);
        }

        public static void ModificarEspectaculo(short pId, Espectaculo pEspectaculo) {
            XmlDocument documento = pGestorXML.CargarArchivoXML(_ruta, ESPECTACULOS);
            XmlNode nodo = pGestorXML.ObtenerNodoXClave(documento, "Espectaculo", "Id", pId.ToString());
            // NodoEspectaculo first builds the new node under the root. ReplaceChild then moves it
            // from there into the old node's position, so the edited show keeps its place in the
            // file.
            documento.DocumentElement.ReplaceChild(NodoEspectaculo(documento, pEspectaculo), nodo);
            documento.Save(_ruta + ESPECTACULOS);
        }

        // Agrega el nodo del espectaculo, con el Id de su monumento (vacio si no tiene)
        private static XmlNode NodoEspectaculo(XmlDocument pDocumento, Espectaculo pEspectaculo) {
            // The node is returned so ModificarEspectaculo can swap it in for the old one;
            // AltaEspectaculo leaves it where it was added.
            XmlNode nodo = pGestorXML.AgregarNodoHijo(pDocumento, pDocumento.DocumentElement, "Espectaculo");
            pGestorXML.AgregarAtributoConValor(pDocumento, nodo, "Id", pEspectaculo.Id.ToString());
            pGestorXML.AgregarNodoHijoConValor(pDocumento, nodo, "Titulo", pEspectaculo.Titulo);
            pGestorXML.AgregarNodoHijoConValor(pDocumento, nodo, "Descripcion", pEspectaculo.Descripcion);
            pGestorXML.AgregarNodoHijoConValor(pDocumento, nodo, "Duracion", pEspectaculo.Duracion.ToString());
            pGestorXML.AgregarNodoHijoConValor(pDocumento, nodo, "Monumento", pEspectaculo.Monumento?.Id.ToString());
            pGestorXML.AgregarNodoHijoConValor(pDocumento, nodo, "FechaEspectaculo", pEspectaculo.FechaEspectaculo);
            return nodo;
        }
        #endregion

    }// Cierre clase
}// Cierre namespace
