#!/usr/bin/env python3
# Stand-in servers for RoboSearchR, on this machine only (not the real services):
# - the licence server, which refuses every key: GET /license answers the body NG, whatever it is asked;
# - Rakuten Ichiba's item search API, GET /services/api/IchibaItem/Search/20170706 (format=json),
#   searching the small catalogue items.json beside this file.
# Usage: python3 stubs/stub_server.py [PORT]   (default 8765, bound to 127.0.0.1)
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

SEARCH_PATH = "/services/api/IchibaItem/Search/20170706"
FIELDS = ("itemName", "catchcopy", "itemCaption", "reviewCount", "reviewAverage", "itemPrice", "shopName", "itemUrl")

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "items.json"), encoding="utf-8") as f:
    CATALOGUE = json.load(f)


def search(query):
    if not query.get("applicationId"):
        return 400, {"error": "wrong_parameter", "error_description": "specify valid applicationId"}
    keyword = query.get("keyword", "")
    if not keyword.strip():
        return 400, {"error": "wrong_parameter", "error_description": "keyword parameter is not valid"}
    words = keyword.split()
    genre = query.get("genreId", "0") or "0"
    hits = int(query.get("hits", "30"))
    found = [item for item in CATALOGUE
             if all(any(w in item[k] for k in ("itemName", "catchcopy", "itemCaption")) for w in words)
             and genre in ("0", str(item["genreId"]))]
    items = [{"Item": {k: item[k] for k in FIELDS}} for item in found[:hits]]
    return 200, {"count": len(found), "page": 1, "first": 1 if items else 0, "last": len(items),
                 "hits": len(items), "pageCount": 1 if found else 0, "Items": items}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        if url.path == "/license":
            self.reply(200, b"NG", "text/plain")
        elif url.path == SEARCH_PATH:
            status, body = search(query)
            self.reply(status, json.dumps(body, ensure_ascii=False).encode("utf-8"), "application/json; charset=utf-8")
        else:
            self.reply(404, b"not found", "text/plain")

    def reply(self, status, body, content_type):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
