#!/usr/bin/env python3
# Stand-in for the "croqui" HTTP server that ProjetoApi.ImagApi talks to (the maker's server,
# which can't be had). Stores and serves files per contract ("cityes"):
#   POST /uploadfile?cityes=C        multipart/form-data, field "file" -> saved as <dir>/<C>/<filename>
#   GET  /downloadfile?cityes=C&filename=F  -> the file, or 404 Not Found
# Usage: croqui.py [port] [dir]   (defaults 8089 and $TMPDIR/croqui); listens on 127.0.0.1 only.
import email, os, sys, tempfile
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs

PORTA = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
PASTA = sys.argv[2] if len(sys.argv) > 2 else os.path.join(tempfile.gettempdir(), "croqui")


def caminho(cityes, nome):
    return os.path.join(PASTA, os.path.basename(cityes) or "_", os.path.basename(nome))


class Croqui(BaseHTTPRequestHandler):
    def responde(self, codigo, corpo, tipo="text/plain"):
        self.send_response(codigo)
        self.send_header("Content-Type", tipo)
        self.send_header("Content-Length", str(len(corpo)))
        self.end_headers()
        self.wfile.write(corpo)

    def do_GET(self):
        url = urlparse(self.path)
        q = parse_qs(url.query, keep_blank_values=True)
        if url.path != "/downloadfile":
            return self.send_error(404)
        arq = caminho(q.get("cityes", [""])[0], q.get("filename", [""])[0])
        if not os.path.isfile(arq):
            return self.send_error(404)
        with open(arq, "rb") as f:
            self.responde(200, f.read(), "application/octet-stream")

    def do_POST(self):
        url = urlparse(self.path)
        q = parse_qs(url.query, keep_blank_values=True)
        if url.path != "/uploadfile":
            return self.send_error(404)
        corpo = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        msg = email.message_from_bytes(b"Content-Type: " + self.headers["Content-Type"].encode() + b"\r\n\r\n" + corpo)
        for parte in msg.get_payload() if msg.is_multipart() else []:
            if parte.get_param("name", header="content-disposition") == "file" and parte.get_filename():
                arq = caminho(q.get("cityes", [""])[0], parte.get_filename())
                os.makedirs(os.path.dirname(arq), exist_ok=True)
                with open(arq, "wb") as f:
                    f.write(parte.get_payload(decode=True))
                return self.responde(200, b'{"filename": "' + os.path.basename(arq).encode() + b'"}', "application/json")
        self.send_error(400, "campo file ausente")


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORTA), Croqui).serve_forever()
