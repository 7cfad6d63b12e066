#!/usr/bin/env python3
"""Stand-in for the licence server that EncoDeco.RequestLicCheck posts to. It always refuses:
every POST gets 200 and a body that lists no licence, so no id is ever found. It prints each
request's body, so a caller can see that the check reached it.

Usage: python3 license_server.py PORT   (listens on 127.0.0.1 only)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        print(body.decode("ascii", "replace"), flush=True)
        answer = b"<licenses></licenses>"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)

    def log_message(self, format, *args):
        pass


server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Refuse)
print("listening on 127.0.0.1:%d" % server.server_port, flush=True)
server.serve_forever()
