/*
 * Keeps in-memory lists of monuments and shows, filled from the persistence layer when an instance
 * is built, and answers lookups, additions, removals, updates and sorted queries against them.
 * Each write calls pControladora first and then applies the same change to the matching list.
 * Lookups scan the list linearly by Id. The sorted queries build new lists with a bubble sort
 * driven by Espectaculo's comparison predicates. Mutators report a missing or already used Id by
 * returning false.
 */
using System.Collections.Generic;

using Monumentos.Persistencia;

namespace Monumentos.Dominio {
    public class Controladora {
        private pControladora ConexionPersistencia;
        /// <summary>
        /// Cache of monuments; the empty list set here is replaced by the loaded one in the
        /// constructor.
        /// </summary>
        private List<Monumento> _listaMonumentos = new List<Monumento>();
        private List<Espectaculo> _listaEspectaculos = new List<Espectaculo>();

        /// <summary>
        /// Each new instance reads both collections from persistence at once, so a fresh
        /// Controladora reflects the stored state at the moment it is built.
        /// </summary>
        public Controladora(string pTipo) {
            ConexionPersistencia = new pControladora(pTipo);
            ActualizoLista();
        }

        /// <summary>
        /// Returns the cached list itself, so changes a caller makes to it also change this
        /// instance's data.
        /// </summary>
        public List<Monumento> listaMonumentos() {
            return _listaMonumentos;
        }

        public List<Espectaculo> listaEspectaculos() {
            return _listaEspectaculos;
        }

        /// <summary>
        /// Replaces both caches with whatever pControladora returns, so earlier in-memory additions
        /// to the old lists are dropped.
        /// </summary>
        private void ActualizoLista() {
            _listaMonumentos = pControladora.DevuelveMonumentos();
            _listaEspectaculos = pControladora.DevuelveEspectaculos();
        }

        #region Monumento
        /// <summary>
        /// Returns the first monument with a matching Id, or null if none matches or the list is
        /// null.
        /// </summary>
        public Monumento BuscarMonumento(short pId) {
            if (_listaMonumentos != null)
                foreach (Monumento monumento in _listaMonumentos)
                    if (monumento.Id == pId)
                        return monumento;
            return null;
        }

        /// <summary>
        /// Adds only when the Id is unused and the object's runtime type name is exactly Monumento,
        /// so instances of derived types are rejected. Persistence is written before the cache.
        /// </summary>
        public bool AltaMonumento(Monumento pMonumento) {
            Monumento monumento = BuscarMonumento(pMonumento.Id);
            if (monumento == null)
                if (pMonumento.GetType().Name == "Monumento") {
                    pControladora.AltaMonumento(pMonumento);
                    _listaMonumentos.Add(pMonumento);
                    return true;
                } else {
                    return false;
                } else {
                return false;
            }
        }

        /// <summary>
        /// Removes only plain Monumento instances; a found entry of a derived type leaves both
        /// store and cache untouched and yields false.
        /// </summary>
        public bool BajaMonumento(short pId) {
            Monumento monumento = BuscarMonumento(pId);
            if (monumento != null)
                if (monumento.GetType().Name == "Monumento") {
                    pControladora.BajaMonumento(monumento);
                    _listaMonumentos.Remove(monumento);
                    return true;
                } else {
                    return false;
                }
            return false;
        }

        /// <summary>
        /// The entry found by pId is removed and pMonumento is appended at the end, so the cache
        /// order changes after each update.
        /// </summary>
        public bool ModificarMonumento(short pId, Monumento pMonumento) {
            Monumento monu = BuscarMonumento(pId);
            if (monu != null) {
                pControladora.ModificarMonumento(pId, pMonumento);
                _listaMonumentos.Remove(monu);
                _listaMonumentos.Add(pMonumento);
                return true;
            } else
                return false;
        }
        #endregion

        #region Espectaculo
        public Espectaculo BuscarEspectaculo(short pId) {
            if (_listaEspectaculos != null)
                foreach (Espectaculo espectaculo in _listaEspectaculos)
                    if (espectaculo.Id == pId) {
                        return espectaculo;
                    }
            return null;
        }

        /// <summary>
        /// A duplicate Id returns false without touching persistence or the list.
        /// </summary>
        public bool AltaEspectaculo(Espectaculo pEspectaculo) {
            Espectaculo espectaculo = BuscarEspectaculo(pEspectaculo.Id);
            if (espectaculo == null) {
                pControladora.AltaEspectaculo(pEspectaculo);
                _listaEspectaculos.Add(pEspectaculo);
                return true;
            } else {
                return false;
            }
        }

        public bool BajaEspectaculo(short pId) {
            Espectaculo espectaculo = BuscarEspectaculo(pId);
            if (espectaculo != null) {
                pControladora.BajaEspectaculo(espectaculo);
                _listaEspectaculos.Remove(espectaculo);
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Builds a new Espectaculo from the arguments rather than editing the found one, so
        /// references held elsewhere to the old object keep the old values.
        /// </summary>
        public bool ModificarEspectaculo(short pId, string pTitulo, string pDescripcion, short pDuracion, Monumento pMonumento, string pFechaEspectaculo) {
            Espectaculo espectaculo = BuscarEspectaculo(pId);
            if (espectaculo != null) {
                Espectaculo espe = new Espectaculo(pId, pTitulo, pDescripcion, pDuracion, pMonumento, pFechaEspectaculo);
                pControladora.ModificarEspectaculo(pId, espe);
                _listaEspectaculos.Remove(espectaculo);
                _listaEspectaculos.Add(espe);
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Shows of the monument with Id pId, sorted by title ascending, ignoring case. An unknown
        /// monument Id gives an empty list, and shows without a monument never match.
        /// </summary>
        public List<Espectaculo> Ordenados(short pId) {
            List<Espectaculo> lista = new List<Espectaculo>();
            Controladora controladora = new Controladora("Espectaculo");
            Monumento monumento = controladora.BuscarMonumento(pId); // Tengo monumento que busco

            if (monumento != null)
                foreach (Espectaculo espectaculo in _listaEspectaculos) {
                    if (espectaculo.Monumento != null && espectaculo.Monumento.Id == pId)
                        lista.Add(espectaculo);
                }

            // BubbleSort
            for (int i = 0; i < lista.Count; i++) {
                for (int j = 0; j < lista.Count - 1; j++) {
                    Espectaculo aux;
                    if (lista[j].Ordenado(lista[j + 1])) {
                        aux = lista[j];
                        lista[j] = lista[j + 1];
                        lista[j + 1] = aux;
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Copies the cache first so sorting leaves _listaEspectaculos in its original order.
        /// </summary>
        public List<Espectaculo> OrdenadosMonu() {
            List<Espectaculo> lista = new List<Espectaculo>(_listaEspectaculos);

            // BubbleSort
            for (int i = 0; i < lista.Count; i++) {
                for (int j = 0; j < lista.Count - 1; j++) {
                    Espectaculo aux;
                    // Shows with no monument compare as an empty name and end up first.
                    if (lista[j].OrdenadoMonu(lista[j + 1])) {
                        aux = lista[j];
                        lista[j] = lista[j + 1];
                        lista[j + 1] = aux;
                    }
                }
            }
            return lista;
        }

        // Espectaculo de mayor duracion
        public List<Espectaculo> Mayor() {
            Espectaculo mayor = null;
            foreach (Espectaculo espectaculo in _listaEspectaculos)
                if (mayor == null || espectaculo.Duracion > mayor.Duracion)
                    mayor = espectaculo;
            List<Espectaculo> lista = new List<Espectaculo>();
            if (mayor != null)
                lista.Add(mayor);
            return lista;
        }
        #endregion

    }
}
