#!/usr/bin/env python3
"""Stand-in for the four video sites (YouTube, MySpace, Dailymotion, Bolt) and their video hosts,
which cannot be had here. It listens on 127.0.0.1 and answers proxy-style requests, so the program
reaches it through http_proxy; the address 74.125.15.101 that the program names is answered here
and never contacted. A page is built from the video id in its address, in the shape each site's
parser reads; a video address answers with the bytes of videos/<id>.flv; an unknown id gets 404.

Usage: python3 stubs/sites/server.py [port]   (port 0 takes a free one; the port is printed)
"""
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

VIDEOS = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'videos')

PAGES = {
    'youtube': '<html><head><title>YouTube - Sample {id}</title></head><body>\n'
               '<script>var watchAjax = \'watch_ajax?v={id}&amp;t=flv"\';</script></body></html>',
    'myspace': '<html><head><title>MySpace Videos - Sample {id} by RennoLix</title></head><body>\n'
               '<script>var m = {id};</script></body></html>',
    'dailymotion': '<html><head><title>Sample {id} - Dailymotion Share Your Videos</title></head><body>\n'
                   '<embed src="http://www.dailymotion.com/flvplayer.swf" '
                   'flashvars="url=http%3A%2F%2Fwww.dailymotion.com%2Fget%2F{id}.flv&amp;autoplay=1"></body></html>',
    'bolt': '<html><head><title>Sample {id} - Bolt Video</title></head><body>\n'
            '<div class="thumbnail"><img src="http://content.bolt.com/image/{id}.mpg_3.jpg" /></div></body></html>',
}

# Address without "http://" -> the page it is, or None for a video address.
ROUTES = [
    (r'(www\.)?youtube\.com/watch\?(.*&)?v=(?P<id>\w+)', 'youtube'),
    (r'vids\.myspace\.com/.*[?&]videoid=(?P<id>\w+)', 'myspace'),
    (r'www\.dailymotion\.com/video/(?P<id>\w+)', 'dailymotion'),
    (r'www\.bolt\.com/video/(?P<id>\w+)', 'bolt'),
    (r'74\.125\.15\.101/get_video\?video_id=(?P<id>\w+)', None),
    (r'content\.movies\.myspace\.com/.*/(?P<id>\w+)\.flv$', None),
    (r'www\.dailymotion\.com/get/(?P<id>\w+)$', None),
    (r'pavcache03\.bolt\.com/movie/(?P<id>\w+)\.mpg\.flv$', None),
]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = self.path if '://' in self.path else self.headers['Host'] + self.path
        url = url.split('://', 1)[-1]
        for pattern, page in ROUTES:
            found = re.match(pattern, url, re.IGNORECASE)
            if found and os.path.isfile(os.path.join(VIDEOS, found.group('id') + '.flv')):
                if page:
                    self.answer(PAGES[page].format(id=found.group('id')).encode(), 'text/html')
                else:
                    with open(os.path.join(VIDEOS, found.group('id') + '.flv'), 'rb') as video:
                        self.answer(video.read(), 'video/x-flv')
                return
        self.send_error(404)

    def answer(self, body, content_type):
        self.send_response(200)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 8642), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()
