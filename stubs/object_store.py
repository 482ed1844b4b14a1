#!/usr/bin/env python3
"""Stand-in for Oracle Object Storage behind a pre-authenticated request (PAR) URL, on 127.0.0.1,
kept in memory. The PAR URL that class Oracle is given looks like
http://127.0.0.1:PORT/p/<token>/n/<namespace>/b/<bucket>/o/

Only the calls LanraTo makes: PUT, GET and DELETE of an object (its name after /o/, escaped or
not), listing with ?prefix= (and limit, start), and a PUT with the header opc-copy-source
(/n/<namespace>/b/<bucket>/o/<name>) that copies an object.

A user's own folder marker (one name ending in '/', such as "uid/") is what Oracle.CreateFolderAsync
puts as proof of a valid licence: this stand-in grants no licence and always refuses it.

    python3 stubs/object_store.py PORT
"""
import json
import re
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

lock = threading.Lock()
buckets = {}  # bucket -> {name -> bytes}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # keeps connections open, as the clients expect

    def log_message(self, *args):
        pass

    def reply(self, status, body=b"", ctype="application/json"):
        data = body if isinstance(body, bytes) else json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def route(self, method):
        data = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        url = urlsplit(self.path)
        match = re.match(r"^(?:/p/[^/]+)?/n/[^/]*/b/([^/]+)/o(?:/(.*))?$", url.path)
        if not match:
            return self.reply(404, {"code": "NotFound", "message": "Not found"})
        store = buckets.setdefault(match.group(1), {})
        name = unquote(match.group(2) or "")
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        with lock:
            if method == "GET" and name == "":
                return self.listing(store, query)
            if method == "PUT":
                if re.fullmatch(r"[^/]+/", name):
                    return self.reply(403, {"code": "NotAuthorized", "message": "No licence is granted here"})
                source = self.headers.get("opc-copy-source")
                if source:
                    src = re.match(r"^/n/[^/]*/b/([^/]+)/o/(.*)$", source)
                    src_store = buckets.get(src.group(1), {}) if src else {}
                    src_name = unquote(src.group(2)) if src else None
                    if src_name not in src_store:
                        return self.reply(404, {"code": "ObjectNotFound", "message": "Source not found"})
                    store[name] = src_store[src_name]
                else:
                    store[name] = data
                return self.reply(200)
            if name not in store:
                return self.reply(404, {"code": "ObjectNotFound", "message": "Object not found"})
            if method == "GET":
                return self.reply(200, store[name], "application/octet-stream")
            if method == "DELETE":
                del store[name]
                return self.reply(204)
        self.reply(400, {"code": "InvalidParameter", "message": "Bad request"})

    def listing(self, store, query):
        prefix, start = query.get("prefix", ""), query.get("start", "")
        limit = int(query.get("limit", "1000"))
        names = [n for n in sorted(store) if n.startswith(prefix) and n >= start]
        body = {"objects": [{"name": n, "size": len(store[n])} for n in names[:limit]]}
        if len(names) > limit:
            body["nextStartWith"] = names[limit]
        self.reply(200, body)

    def do_GET(self):
        self.route("GET")

    def do_PUT(self):
        self.route("PUT")

    def do_DELETE(self):
        self.route("DELETE")


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
