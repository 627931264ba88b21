/*
 * xUnit tests that write fixed XML into the App_Data files and then check, through new
 * Controladora instances, that changes survive a reload and that the query methods return shows in
 * the expected order. Escribir overwrites both files. DatosConsultas loads a shared set of two
 * monuments and five shows. Titulos turns a result into a comma-separated string for comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

using Monumentos.Dominio;

namespace Monumentos.Tests {
    // Una sola clase: las pruebas comparten los archivos de App_Data
    public class ControladoraTests {
        private static string _ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");

        private static void Escribir(string pMonumentos, string pEspectaculos) {
            Directory.CreateDirectory(_ruta);
            File.WriteAllText(Path.Combine(_ruta, "Monumentos.xml"), "<Monumentos>" + pMonumentos + "</Monumentos>");
            File.WriteAllText(Path.Combine(_ruta, "Espectaculos.xml"), "<Espectaculos>" + pEspectaculos + "</Espectaculos>");
        }

        /// <summary>
        /// Builds one show element with a fixed description and date; pIdMonu goes into the
        /// Monumento child as the link to its monument.
        /// </summary>
        private static string Espectaculo(int pId, string pTitulo, int pDuracion, int pIdMonu) {
            return "<Espectaculo Id=\"" + pId + "\"><Titulo>" + pTitulo + "</Titulo><Descripcion>d</Descripcion><Duracion>" + pDuracion
                + "</Duracion><Monumento>" + pIdMonu + "</Monumento><FechaEspectaculo>2026-12-10</FechaEspectaculo></Espectaculo>";
        }

        private static void DatosConsultas() {
            // Norma points at monument 9, which is not defined, so it loads with no monument.
            Escribir("<Monumento Id=\"1\"><Nombre>Teatro Solís</Nombre></Monumento><Monumento Id=\"2\"><Nombre>Cabildo</Nombre></Monumento>",
                Espectaculo(1, "Zarzuela", 90, 1) + Espectaculo(2, "aida", 120, 1) + Espectaculo(3, "Carmen", 150, 2) + Espectaculo(4, "Bolero", 60, 2)
                + Espectaculo(6, "Norma", 30, 9));
        }

        private static string Titulos(List<Espectaculo> pLista) {
            return string.Join(",", pLista.ConvertAll(e => e.Titulo));
        }

        [Fact]
        public void MonumentosSeGuardanEnElXml() {
            Directory.CreateDirectory(_ruta);
            File.Delete(Path.Combine(_ruta, "Monumentos.xml"));
            // Removing Monumentos.xml first means the test starts with no monuments, whatever
            // earlier tests left behind.
            Controladora controladora = new Controladora("Espectaculo");
            Assert.True(controladora.AltaMonumento(new Monumento(1, "Teatro Solís")));
            Assert.True(controladora.AltaMonumento(new Monumento(2, "Cabildo")));
            Assert.False(controladora.AltaMonumento(new Monumento(1, "Otro")));
            // A fresh Controladora is used so the value comes from the file rather than from the
            // instance that made the change.
            Assert.Equal("Teatro Solís", new Controladora("Espectaculo").BuscarMonumento(1).Nombre);

            Assert.True(controladora.ModificarMonumento(1, new Monumento(1, "Palacio Salvo")));
            Assert.False(controladora.ModificarMonumento(9, new Monumento(9, "Nada")));
            Assert.Equal("Palacio Salvo", new Controladora("Espectaculo").BuscarMonumento(1).Nombre);

            Assert.True(controladora.BajaMonumento(1));
            Assert.False(controladora.BajaMonumento(9));
            Controladora nueva = new Controladora("Espectaculo");
            Assert.Null(nueva.BuscarMonumento(1));
            Assert.Single(nueva.listaMonumentos());
        }

        [Fact]
        public void OrdenadosPorTituloDelMonumento() {
            DatosConsultas();
            Controladora controladora = new Controladora("Espectaculo");
            // Ordinal order would put Zarzuela before aida, so the expected result is not ordinal
            // order.
            Assert.Equal("aida,Zarzuela", Titulos(controladora.Ordenados(1)));
            Assert.Empty(controladora.Ordenados(7));
        }

        [Fact]
        public void OrdenadosPorNombreDeMonumento() {
            DatosConsultas();
            // Norma no tiene monumento: va primero
            Assert.Equal("Norma,Carmen,Bolero,Zarzuela,aida", Titulos(new Controladora("Espectaculo").OrdenadosMonu()));
        }

        [Fact]
        public void MayorDuracion() {
            DatosConsultas();
            // Carmen, at 150, is the only show with the longest duration; empty files give an
            // empty list.
            Assert.Equal("Carmen", Titulos(new Controladora("Espectaculo").Mayor()));
            Escribir("", "");
            Assert.Empty(new Controladora("Espectaculo").Mayor());
        }

        [Fact]
        public void EspectaculosSeGuardanEnElXml() {
            DatosConsultas();
            Controladora controladora = new Controladora("Espectaculo");
            Monumento monumento = controladora.BuscarMonumento(2);
            // Id 1 already belongs to Zarzuela, so adding another show with that Id is expected to
            // fail.
            Assert.False(controladora.AltaEspectaculo(new Espectaculo(1, "Otro", "d", 10, monumento, "")));
            Assert.True(controladora.AltaEspectaculo(new Espectaculo(5, "Tosca", "d", 10, monumento, "")));
            Assert.Equal("Tosca", new Controladora("Espectaculo").BuscarEspectaculo(5).Titulo);

            Assert.True(controladora.ModificarEspectaculo(5, "Otello", "d", 20, monumento, ""));
            Assert.False(controladora.ModificarEspectaculo(9, "Nada", "d", 20, monumento, ""));
            Assert.Equal("Otello", new Controladora("Espectaculo").BuscarEspectaculo(5).Titulo);
            // The reloaded show must still link to monument 2, Cabildo.
            Assert.Equal("Cabildo", new Controladora("Espectaculo").BuscarEspectaculo(5).Monumento.Nombre);

            Assert.True(controladora.BajaEspectaculo(5));
            // A second removal of the same Id is expected to return false.
            Assert.False(controladora.BajaEspectaculo(5));
            Assert.Null(new Controladora("Espectaculo").BuscarEspectaculo(5));
        }
    }
}
