#!/usr/bin/env python3
"""Stand-in for the vendor's web server, which can't be had here.

Serves whoisupdate.txt (the lists that Live Update stores) and, under /whois/<domain>, the whois
record of a domain read from records/<domain>.txt, or a "no match" page when there is none.
It listens on 127.0.0.1; the program reaches it through http_proxy, so the addresses in the
code stay as they are. Usage: server.py [PORT] (default 8531).
"""
import http.server
import os
import re
import sys
import urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        # Through a proxy the request names the whole URL; only its path matters here.
        path = urllib.parse.urlsplit(self.path).path
        if path == "/whoisupdate.txt":
            self.reply(200, read(os.path.join(HERE, "whoisupdate.txt")))
        elif path.startswith("/whois/"):
            domain = urllib.parse.unquote(path[len("/whois/"):]).strip().lower()
            record = os.path.join(HERE, "records", domain + ".txt")
            if re.fullmatch(r"[a-z0-9-]+(\.[a-z0-9-]+)+", domain) and os.path.isfile(record):
                self.reply(200, read(record))
            else:
                self.reply(200, "Whois look-up\n\nNo match for domain \"%s\".\n" % domain)
        else:
            self.reply(404, "Not found\n")

    def reply(self, status, text):
        body = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def read(path):
    with open(path, encoding="utf-8") as f:
        return f.read()


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8531
    http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
