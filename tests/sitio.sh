#!/usr/bin/env bash
# Prueba del sitio como lo usa una persona: datos, ./start y los tres botones
set -euo pipefail
cd "$(dirname "$0")/.."
datos=src/Espectaculos/App_Data
mkdir -p $datos
echo '<Monumentos><Monumento Id="1"><Nombre>Teatro Solís</Nombre></Monumento><Monumento Id="2"><Nombre>Cabildo</Nombre></Monumento></Monumentos>' > $datos/Monumentos.xml
espectaculo() { echo "<Espectaculo Id=\"$1\"><Titulo>$2</Titulo><Descripcion>d</Descripcion><Duracion>$3</Duracion><Monumento>$4</Monumento><FechaEspectaculo>2026-12-10</FechaEspectaculo></Espectaculo>"; }
echo "<Espectaculos>$(espectaculo 1 Zarzuela 90 1)$(espectaculo 2 Aida 120 1)$(espectaculo 3 Carmen 150 2)</Espectaculos>" > $datos/Espectaculos.xml

url=http://127.0.0.1:${PORT:-8080}/frmwConsultas.aspx
./start > /tmp/sitio.log 2>&1 &
sitio=$!
trap 'kill $sitio' EXIT
for i in $(seq 60); do curl -sf -o /dev/null $url && break; sleep 2; done

# Pulsa el boton $1 con el Id $2 y devuelve los titulos que muestra lstLista
pulsar() {
    pagina=$(curl -sf $url)
    campo() { echo "$pagina" | grep -o "id=\"$1\" value=\"[^\"]*\"" | sed 's/.*value="//;s/"$//'; }
    respuesta=$(curl -sf $url --data-urlencode "__VIEWSTATE=$(campo __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(campo __EVENTVALIDATION)" \
        --data-urlencode "txtIdMonu=$2" --data-urlencode "$1=x") || { echo "error de la pagina"; return; }
    echo "$respuesta" | grep -o '<option[^>]*>[^<]*' | cut -d- -f2 | paste -sd,
}
comparar() { [ "$1" = "$2" ] && echo "ok: $1" || { echo "FALLA: '$1' en lugar de '$2'"; exit 1; }; }
comparar "$(pulsar btnAsignados 1)" Aida,Zarzuela
comparar "$(pulsar btnAsignados 7)" ""
comparar "$(pulsar btnAsignados '')" ""
comparar "$(pulsar btnOrdenados '')" Carmen,Zarzuela,Aida
comparar "$(pulsar btnMayor '')" Carmen
