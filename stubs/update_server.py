#!/usr/bin/env python3
"""Stand-in for GoodGUI's update server (http://updates.example/): serves the files of a folder
on 127.0.0.1. The programs reach it as their proxy (http_proxy=http://127.0.0.1:PORT), so each
request names the full address, whose path picks the file.
Usage: update_server.py FOLDER PORT"""
import http.server, os, sys, urllib.parse

folder, port = sys.argv[1], int(sys.argv[2])


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *a, **k):
        super().__init__(*a, directory=folder, **k)

    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
