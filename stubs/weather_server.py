#!/usr/bin/env python3
"""Stand-in for the public weather web service that Fitness.Module.Weather.WeatherServices calls.

Answers GET /<any path>/getWeather?theCityCode=<code>&theUserID=<id> on 127.0.0.1 with the service's
32-string layout (7 header strings, then five days of description, temperature, wind, icon from,
icon to) as an XML ArrayOfString, for the cities in weather.json, dated from today. An unknown
city gets a one-string answer, as the real service gives for an error.
Usage: weather_server.py [port]   (default 8731, the port App.config's WeatherServiceUrl names)
"""
import datetime
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse
from xml.sax.saxutils import escape

CITIES = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "weather.json"), encoding="utf-8"))


def forecast(code):
    city = CITIES.get(code)
    if city is None:
        return ["查询结果为空！"]
    today = datetime.date.today()
    now = datetime.datetime.now()
    first = city["days"][0]
    result = [
        city["province"] + " " + city["city"], city["city"], code, now.strftime("%Y-%m-%d %H:%M:%S"),
        "今日天气实况：%s；气温：%s；%s" % (first[0], first[1], first[2]),
        "空气质量：良。紫外线强度：中等。",
        "穿衣指数：请根据气温适当增减衣物。运动指数：适宜户外运动。",
    ]
    for offset, (desc, temp, wind, icon_from, icon_to) in enumerate(city["days"]):
        day = today + datetime.timedelta(days=offset)
        result += ["%d月%d日 %s" % (day.month, day.day, desc), temp, wind, icon_from, icon_to]
    return result


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if not url.path.endswith("/getWeather"):
            self.send_error(404)
            return
        code = parse_qs(url.query).get("theCityCode", [""])[0]
        body = '<?xml version="1.0" encoding="utf-8"?>\n<ArrayOfString>%s</ArrayOfString>' % "".join(
            "<string>%s</string>" % escape(s) for s in forecast(code))
        data = body.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
