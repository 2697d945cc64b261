#!/usr/bin/env python3
# Replaces the database update server behind http://ytdb.example/ytDB/: serves GET /ytDB/ with the
# content of a data file (a version digit, a separator, then the counts of ids 1..83 separated by ';'
# and ended by '.'), also when asked in proxy form, on a loopback port. Prints the port once listening.
# Usage: python3 stubs/ytdb/server.py [PORT, 0 for any free one] [DATA FILE, ytDB.txt beside this one]
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
data = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "ytDB.txt")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path != "/ytDB/":
            self.send_error(404)
            return
        with open(data, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = HTTPServer(("127.0.0.1", port), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
