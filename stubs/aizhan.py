# Stand-in for the site ci.aizhan.com, which no machine here reaches: an HTTP proxy on 127.0.0.1
# that answers GET http://ci.aizhan.com/<keyword>/ with a keyword table built from keywords.tsv.
# Usage: python3 stubs/aizhan.py PORT
import html
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote_plus, urlsplit

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "keywords.tsv")
HEADER = ["序号", "关键词", "搜索量", "收录量", "第一位", "第二位", "第三位"]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.hostname != "ci.aizhan.com":
            self.send_error(404)
            return
        keyword = unquote_plus(url.path.strip("/"))
        with open(DATA, encoding="utf-8") as data:
            rows = [line.rstrip("\n").split("\t") for line in data if line.strip()]
        found = [row for row in rows if keyword in row[0]]
        cells = lambda tag, row: "".join("<%s>%s</%s>" % (tag, html.escape(c), tag) for c in row)
        table = "<tr>%s</tr>" % cells("th", HEADER)
        table += "".join("<tr>%s</tr>" % cells("td", [str(n)] + row) for n, row in enumerate(found, 1))
        # Beside the keyword box, a box_05 block with no table and a table outside the boxes.
        body = ('<html><head><meta charset="utf-8"></head><body><div class="box_05">%s</div>'
                '<div class="box_05"><table>%s</table></div><table><tr><td>%s</td></tr></table>'
                "</body></html>" % (html.escape(keyword), table, len(found))).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
