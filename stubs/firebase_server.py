#!/usr/bin/env python3
"""Stand-in for Firebase's servers (Google's): sign-up and sign-in with e-mail and password
(Identity Toolkit), Firestore documents and Storage objects, on 127.0.0.1, kept in memory.

Only the calls LanraTo makes: the paths follow the REST interfaces that src/App.config names.
A request needs a token given by sign-in or sign-up, and reaches only its own user's data
(USERS/<uid>/... in Firestore, <uid>/... in Storage).

    python3 stubs/firebase_server.py PORT
"""
import json
import secrets
import sys
import threading
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

lock = threading.Lock()
accounts = {}   # email -> {"password", "localId"}
tokens = {}     # idToken -> localId
documents = {}  # "USERS/uid/PROYECTS/id" -> {"fields", "createTime", "updateTime"}
objects = {}    # "uid/folder/file.js" -> bytes

DOCS = "/databases/(default)/documents/"


def now():
    return datetime.now(timezone.utc).strftime("%Y-%m-%dT%H:%M:%S.%fZ")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # keeps connections open, as the clients expect

    def log_message(self, *args):
        pass

    def reply(self, status, body=None, raw=None, ctype="application/json"):
        data = raw if raw is not None else json.dumps(body if body is not None else {}).encode()
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def error(self, status, message):
        self.reply(status, {"error": {"code": status, "message": message}})

    def body(self):
        return self.data

    def user(self):
        auth = self.headers.get("Authorization", "")
        return tokens.get(auth.split(" ", 1)[1]) if " " in auth else None

    def route(self, method):
        self.data = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        path = url.path
        with lock:
            if path.startswith("/v1/accounts:"):
                return self.account(path.split(":", 1)[1], json.loads(self.body() or b"{}"))
            uid = self.user()
            if uid is None:
                return self.error(401, "UNAUTHENTICATED")
            if DOCS in path:
                return self.firestore(method, unquote(path.split(DOCS, 1)[1]).strip("/"), uid)
            if "/o" in path and path.startswith("/v0/b/"):
                name = unquote(path.split("/o", 1)[1].lstrip("/"))
                return self.storage(method, name, query, uid)
        self.error(404, "NOT_FOUND")

    def account(self, action, req):
        email, password = req.get("email", ""), req.get("password", "")
        if action == "signUp":
            if email in accounts:
                return self.error(400, "EMAIL_EXISTS")
            if len(password) < 6:
                return self.error(400, "WEAK_PASSWORD : Password should be at least 6 characters")
            accounts[email] = {"password": password, "localId": secrets.token_hex(14)}
        elif action == "signInWithPassword":
            if email not in accounts:
                return self.error(400, "EMAIL_NOT_FOUND")
            if accounts[email]["password"] != password:
                return self.error(400, "INVALID_PASSWORD")
        else:
            return self.error(404, "NOT_FOUND")
        token = secrets.token_urlsafe(32)
        tokens[token] = accounts[email]["localId"]
        self.reply(200, {"localId": accounts[email]["localId"], "email": email, "idToken": token,
                         "refreshToken": secrets.token_urlsafe(32), "expiresIn": "3600"})

    def firestore(self, method, doc, uid):
        parts = doc.split("/")
        if len(parts) < 2 or parts[0] != "USERS" or parts[1] != uid:
            return self.error(403, "PERMISSION_DENIED")
        base = self.path.split(DOCS, 1)[0] + DOCS
        render = lambda name, d: {"name": base.lstrip("/") + name, "fields": d["fields"],
                                  "createTime": d["createTime"], "updateTime": d["updateTime"]}
        if len(parts) % 2 == 1:  # a collection
            if method == "GET":
                found = [render(n, d) for n, d in sorted(documents.items())
                         if n.startswith(doc + "/") and "/" not in n[len(doc) + 1:]]
                return self.reply(200, {"documents": found} if found else {})
            if method == "POST":
                name = doc + "/" + secrets.token_hex(10)
                documents[name] = {"fields": json.loads(self.body() or b"{}").get("fields", {}),
                                   "createTime": now(), "updateTime": now()}
                return self.reply(200, render(name, documents[name]))
        else:
            if method == "GET":
                return self.reply(200, render(doc, documents[doc])) if doc in documents else self.error(404, "NOT_FOUND")
            if method == "PATCH":
                created = documents.get(doc, {}).get("createTime", now())
                documents[doc] = {"fields": json.loads(self.body() or b"{}").get("fields", {}),
                                  "createTime": created, "updateTime": now()}
                return self.reply(200, render(doc, documents[doc]))
            if method == "DELETE":
                for name in [n for n in documents if n == doc or n.startswith(doc + "/")]:
                    del documents[name]
                return self.reply(200, {})
        self.error(400, "INVALID_ARGUMENT")

    def storage(self, method, name, query, uid):
        bucket = self.path.split("/")[3]
        if method == "GET" and name == "":
            prefix, delimiter = query.get("prefix", ""), query.get("delimiter", "")
            if not prefix.startswith(uid + "/"):
                return self.error(403, "Permission denied.")
            items, prefixes = [], set()
            for key in sorted(objects):
                if not key.startswith(prefix):
                    continue
                rest = key[len(prefix):]
                if delimiter and delimiter in rest:
                    prefixes.add(prefix + rest[:rest.index(delimiter) + 1])
                else:
                    items.append({"name": key, "bucket": bucket})
            return self.reply(200, {"prefixes": sorted(prefixes), "items": items})
        if method == "POST" and name == "":
            name = query.get("name", "")
        if not name.startswith(uid + "/"):
            return self.error(403, "Permission denied.")
        if method == "POST":
            objects[name] = self.body()
            return self.reply(200, {"name": name, "bucket": bucket, "size": str(len(objects[name]))})
        if name not in objects:
            return self.error(404, "Not Found.")
        if method == "GET":
            if query.get("alt") == "media":
                return self.reply(200, raw=objects[name], ctype="application/octet-stream")
            return self.reply(200, {"name": name, "bucket": bucket, "size": str(len(objects[name]))})
        if method == "DELETE":
            del objects[name]
            return self.reply(204, raw=b"")
        self.error(400, "Invalid request.")

    def do_GET(self):
        self.route("GET")

    def do_POST(self):
        self.route("POST")

    def do_PATCH(self):
        self.route("PATCH")

    def do_DELETE(self):
        self.route("DELETE")


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
