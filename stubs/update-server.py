#!/usr/bin/env python3
"""Stand-in for the program's update server.

Serves the files of FOLDER over HTTP on 127.0.0.1:PORT for GET requests of any host, so that
with http_proxy=http://127.0.0.1:PORT the program's request for
http://<its host>/objects/recons.csv gets FOLDER/objects/recons.csv; anything absent gets 404.

usage: update-server.py PORT FOLDER
"""
import functools
import http.server
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # Through a proxy the request names the whole address; only its path picks the file.
        return super().translate_path(urllib.parse.urlsplit(path).path)


port, folder = int(sys.argv[1]), sys.argv[2]
http.server.ThreadingHTTPServer(('127.0.0.1', port), functools.partial(Handler, directory=folder)).serve_forever()
