#!/usr/bin/env python3
"""Stand-in for the parking's web API server (a server that can't be had here): the three PHP
endpoints the program posts form fields to, on this machine, with the JSON answers that the models
in src/DBJson read.

  api/boletos.php      agregar_boleto (boleto, terminal, folio, dateTimeEntrada)
  api/movimientos.php  consultar, restar, movimiento (pension, dateTimeMovimiento, tipo)
  api/pensiones.php    consultar_pension (pension), actualizar_pension_donde (pension, estadoDonde)

Its state (total and free spaces, tickets, movements, passes with estado "Activo" or
"Suspendido" and estadoDonde) lives in STATE_FILE, which starts as a copy of SEED_FILE and is
written back after every call.

usage: webapi.py SEED_FILE STATE_FILE [PORT]
"""
import json
import os
import shutil
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs


def error(description):
    return {"status": "error", "description": description}


def passes(state, name):
    return [p for p in state["pensiones"] if p["pension"].lower() == name.lower()]


def boletos(state, form):
    if form.get("method") != "agregar_boleto":
        return error("metodo desconocido")
    state["boletos"].append({k: form.get(k, "") for k in ("boleto", "terminal", "folio", "dateTimeEntrada")})
    return {"status": "ok", "description": "boleto registrado"}


def movimientos(state, form):
    method = form.get("method")
    if method == "consultar":
        return {"status": "ok", "espacioTotal": state["espacioTotal"], "espaciosDisponibles": state["espaciosDisponibles"]}
    if method == "restar":
        state["espaciosDisponibles"] = max(0, state["espaciosDisponibles"] - 1)
        return {"status": "ok", "description": f"disponibles: {state['espaciosDisponibles']}"}
    if method == "movimiento":
        if not passes(state, form.get("pension", "")):
            return error("pension no encontrada")
        state["movimientos"].append({k: form.get(k, "") for k in ("pension", "dateTimeMovimiento", "tipo")})
        return {"status": "ok", "description": "movimiento registrado"}
    return error("metodo desconocido")


def pensiones(state, form):
    method = form.get("method")
    found = passes(state, form.get("pension", ""))
    if method not in ("consultar_pension", "actualizar_pension_donde"):
        return error("metodo desconocido")
    if not found:
        return error("pension no encontrada")
    if method == "actualizar_pension_donde":
        for p in found:
            p["estadoDonde"] = form.get("estadoDonde", "")
    return {"status": "ok", "Pension": found}


ROUTES = {"/api/boletos.php": boletos, "/api/movimientos.php": movimientos, "/api/pensiones.php": pensiones}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()}
        route = ROUTES.get(self.path.split("?")[0])
        if route is None:
            self.send_error(404)
            return
        with open(STATE) as f:
            state = json.load(f)
        answer = route(state, form)
        with open(STATE + ".tmp", "w") as f:
            json.dump(state, f, indent=2)
        os.replace(STATE + ".tmp", STATE)
        data = json.dumps(answer).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    SEED, STATE = sys.argv[1], sys.argv[2]
    if not os.path.exists(STATE):
        shutil.copyfile(SEED, STATE)
    port = int(sys.argv[3]) if len(sys.argv) > 3 else 80
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
