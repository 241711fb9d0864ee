#!/usr/bin/env python3
# Zastępnik usługi kursów walut NBP (tabela A kursów średnich, format JSON jak w API NBP:
# [{"table":"A","no":"...","effectiveDate":"rrrr-mm-dd","rates":[{"currency":..,"code":..,"mid":..}]}]).
# Działa na 127.0.0.1:8092; kursy czyta przy każdym zapytaniu z pliku kursy.json obok,
# jako datę tabeli podaje dzisiejszą. Przyjmuje też samo połączenie TCP (test dostępu do sieci).
import datetime
import json
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PLIK = os.path.join(os.path.dirname(os.path.abspath(__file__)), "kursy.json")


class Kursy(BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.startswith("/api/exchangerates/tables/A"):
            self.send_error(404, "Not Found")
            return
        try:
            with open(PLIK, encoding="utf-8") as f:
                kursy = json.load(f)
        except (OSError, ValueError):
            self.send_error(500, "brak pliku kursow")
            return
        dzis = datetime.date.today()
        tabela = [{
            "table": "A",
            "no": "%03d/A/NBP/%d" % (dzis.timetuple().tm_yday, dzis.year),
            "effectiveDate": dzis.isoformat(),
            "rates": [{"currency": k["currency"], "code": k["code"], "mid": k["mid"]} for k in kursy],
        }]
        dane = json.dumps(tabela, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(dane)))
        self.end_headers()
        self.wfile.write(dane)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", 8092), Kursy).serve_forever()
