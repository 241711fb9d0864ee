#!/usr/bin/env python3
# Zastępnik serwera licencji (ustawienie adres_licencji, http://127.0.0.1:8091/licencja).
# Przyjmuje zapytanie programu (POST: id, nip, pass, prog) i zawsze odmawia: tu nie wydaje się
# licencji, więc odpowiedź to tekst "ERROR - ..." z powodem (błędny NIP albo brak licencji dla NIP).
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs


def nip_ok(nip):
    # suma kontrolna NIP: wagi 6,5,7,2,3,4,5,6,7, reszta z 11 równa ostatniej cyfrze
    if len(nip) != 10 or not nip.isdigit():
        return False
    s = sum(int(c) * w for c, w in zip(nip, (6, 5, 7, 2, 3, 4, 5, 6, 7)))
    return s % 11 == int(nip[9])


class Licencja(BaseHTTPRequestHandler):
    def odpowiedz(self, kod, tekst):
        dane = tekst.encode("utf-8")
        self.send_response(kod)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(dane)))
        self.end_headers()
        self.wfile.write(dane)

    def do_POST(self):
        if self.path != "/licencja":
            return self.odpowiedz(404, "ERROR - nieznany adres " + self.path)
        dl = int(self.headers.get("Content-Length") or 0)
        q = parse_qs(self.rfile.read(dl).decode("utf-8"))
        nip = q.get("nip", [""])[0].strip()
        prog = q.get("prog", [""])[0].strip()
        if not nip_ok(nip):
            return self.odpowiedz(403, "ERROR - błędny NIP (" + nip + ")")
        self.odpowiedz(403, "ERROR - brak licencji dla NIP " + nip + " (" + prog + ")")

    def do_GET(self):
        self.odpowiedz(405, "ERROR - zapytanie o licencję wysyła się metodą POST")


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", 8091), Licencja).serve_forever()
