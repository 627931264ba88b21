using System;
using System.Web;
using System.Diagnostics;
using System.Xml;

namespace Monumentos.Persistencia {
    public class pGestorXML {
        // Crea un archivo nuevo en el sistema XML
        public static void CrearArchivoXML(string ruta, string nombreArchivo, string nodoPrincipal) {
            try {
                // Path parts are joined as is, so ruta must end with a separator, as in "datos\" +
                // "x.xml".
                using (XmlTextWriter writer = new XmlTextWriter(ruta + nombreArchivo, System.Text.UTF8Encoding.UTF8)) {
                    writer.Formatting = Formatting.Indented;
                    // true writes standalone="yes" in the declaration.
                    writer.WriteStartDocument(true);
                    writer.WriteStartElement(nodoPrincipal);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                }
            }
            // Sección que captura los errores que puedan producirse.
            catch (XmlException e) {
                // Debug.Assert runs only in debug builds; in release the error is swallowed and
                // the file may not exist.
                Debug.Assert(false, e.Message);
            } catch (Exception e) {
                Debug.Assert(false, e.Message);
            }
        }

        // Carga el archivo XML en memoria
        public static XmlDocument CargarArchivoXML(string ruta, string nombreArchivo) {
            try {
                XmlDocument documento = new XmlDocument();
                documento.PreserveWhitespace = false;

                string rutaCompleta = ruta + nombreArchivo;
                // In release builds a missing or malformed file returns null, so callers must
                // check the result.
                documento.Load(rutaCompleta);
                return documento;
            } catch (XmlException e) {
                Debug.Assert(false, e.Message);
                return null;
            } catch (Exception e) {
                Debug.Assert(false, e.Message);
                return null;
            }
        }

        // Agrega un nodo hijo dentro del padre
        public static XmlNode AgregarNodoHijo(XmlDocument documento, XmlNode padre, string nodoHijo) {
            try {
                XmlNode hijo = documento.CreateElement(nodoHijo);
                padre.AppendChild(hijo);
                Debug.Write(padre.Name);
                return hijo;
            } catch (XmlException e) {
                Debug.Assert(false, e.Message);
                return null;
            } catch (Exception e) {
                Debug.Assert(false, e.Message);
                return null;
            }
        }

        // Agrega un nodo hijo con su valor específico.
        public static XmlNode AgregarNodoHijoConValor(XmlDocument documento, XmlNode padre, string nombreNodo, string valor) {
            try {
                // If the child could not be added, setting the text throws and is caught,
                // returning null. That happens only for a non-null valor.
                XmlNode hijo = AgregarNodoHijo(documento, padre, nombreNodo);
                if (valor != null)
                    hijo.InnerText = valor;
                return hijo;
            } catch (XmlException e) {
                Debug.Assert(false, e.Message);
                return null;
            } catch (Exception e) {
                Debug.Assert(false, e.Message);
                return null;
            }
        }

        // Agrega un atributo a un nodo especifico dentro del documento asignándole un valor.
        public static XmlAttribute AgregarAtributoConValor(XmlDocument documento, XmlNode nodo, string nombre, string valor) {
            try {
                XmlAttribute attr = documento.CreateAttribute(nombre);
                attr.Value = valor;
                // Appending a name that is already present replaces the existing attribute instead
                // of adding a second one.
                nodo.Attributes.Append(attr);
                return attr;
            } catch (XmlException e) {
                Debug.Assert(false, e.Message);
                return null;
            } catch (Exception e) {
                Debug.Assert(false, e.Message);
                return null;
            }
        }

        // Retorno de un nodo basándote en un valor
        public static XmlNode ObtenerNodoXClave(XmlDocument documento, string nombreNodo, string nombreClave, string valorClave) {
            try {
                XmlNode nodo;
                // Debido a que el xml no contiene uniones de tablas, debemos construir esta expesion para obtener el nodo hijo con su clave correspondiente
                string expresion = nombreNodo + "[@" + nombreClave + "=" + valorClave + "]";
                // Searches only direct children of the root element and returns null when nothing
                // matches.
                nodo = documento.DocumentElement.SelectSingleNode(expresion);
                return nodo;
            } catch (XmlException e) {
                Debug.Assert(false, e.Message);
                return null;
            } catch (Exception e) {
                Debug.Assert(false, e.Message);
                return null;
            }
        }

    }// Cierre clase
}// Cierre namespace
