#!/usr/bin/env python3
"""Stand-in for the listing site (an outside server that can't be had here).

Usage: python3 stubs/site.py PORT DATA.json
Serves on 127.0.0.1:PORT, from DATA.json ({"page_size": N, "items": [...], "users": {id: {...}}}):
- /api/users/<id>: {"data": user}, or 404 for an unknown id;
- any other path: page `page` (from 1) of the items whose title holds the `q` value, as {"data": [...]}.
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

port, data = int(sys.argv[1]), json.load(open(sys.argv[2], encoding="utf-8"))


class Site(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        query = parse_qs(url.query)
        if url.path.startswith("/api/users/"):
            user = data["users"].get(url.path[len("/api/users/"):])
            return self.answer(404, {"error": "not found"}) if user is None else self.answer(200, {"data": user})
        q = query.get("q", [""])[0].lower()
        items = [i for i in data["items"] if q in i["title"].lower()]
        size, page = data["page_size"], int(query.get("page", ["1"])[0])
        self.answer(200, {"data": items[(page - 1) * size:page * size]})

    def answer(self, code, body):
        raw = json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(raw)))
        self.end_headers()
        self.wfile.write(raw)


ThreadingHTTPServer(("127.0.0.1", port), Site).serve_forever()
