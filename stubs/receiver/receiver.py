#!/usr/bin/python3
# Stand-in for the satellite receiver (an Enigma-style box) that the program talks to; not the
# device's software. Serves a folder laid out like the receiver's file system over FTP (Debian's
# python3-pyftpdlib) and a minimal Telnet login shell on 127.0.0.1, for tests.
#   python3 receiver.py --root DIR --ftp-port 2121 --telnet-port 2323 [--user root --password PASS]
#                       [--seed SETTINGSDIR] [--verbose]
# Needs Debian's /usr/bin/python3 (python3-pyftpdlib); a pyenv python3 on PATH lacks pyftpdlib.
# Port 0 picks a free port; the chosen ports are printed as "ftp PORT telnet PORT" on stdout.
# Links made with "ln -s /abs/target" point to DIR/abs/target on the host, so FTP and the host
# follow them inside DIR; the FTP listing shows them as "name -> /abs/target" as on the box.
# With --http-port it also serves the box's web interface (power state, zap, list reload, EPG now/next
# from epg.xml beside this file, subservices, E1 cgi-bin) and, on --stream-port (8001), a short
# MPEG-TS clip made with Debian's ffmpeg. GET /state lists the stand-in's state as "key value" lines.
import argparse, http.server, logging, os, posixpath, shlex, shutil, socketserver, subprocess, sys, threading, time
import urllib.parse, xml.etree.ElementTree as ET
from xml.sax.saxutils import escape
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.filesystems import AbstractedFS
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

# Settings, satellites.xml and picon folders the program's profiles use (E2 and E1 layouts).
DIRS = ["etc/enigma2", "etc/tuxbox", "var/etc/picon", "var/tuxbox/config/enigma/cable",
        "var/tuxbox/config/enigma/terrestrial", "media/usb/picon", "media/cf/picon", "media/hdd/picon",
        "var/mnt/usb/picon", "var/mnt/cf/picon", "var/mnt/hdd/picon"]
PROMPT = b"root@receiver:~# "
ROOT = USER = PASSWORD = None


class ReceiverFS(AbstractedFS):
    """Lists links with the receiver's own target path instead of the host path under DIR."""

    def readlink(self, path):
        target = os.readlink(path)
        return target[len(ROOT):] if target.startswith(ROOT + "/") else target


class Telnet(socketserver.BaseRequestHandler):
    """Login (user, then password unless it is empty), then a shell that knows ln, rm, mkdir, cd,
    pwd and exit. Telnet option bytes (IAC ...) from the client are ignored."""

    def handle(self):
        s, self.buf, self.cwd = self.request, b"", "/"
        s.sendall(bytes([255, 251, 1, 255, 251, 3]))  # IAC WILL ECHO, IAC WILL SGA: the program skips this first read
        time.sleep(0.2)
        s.sendall(b"\r\nreceiver stand-in\r\n")
        while True:
            s.sendall(b"receiver login: ")
            user = self.readline()
            if user is None:
                return
            password = ""
            if PASSWORD:
                s.sendall(b"Password: ")
                password = self.readline()
                if password is None:
                    return
            if user == USER and password == PASSWORD:
                break
            s.sendall(b"\r\nLogin incorrect\r\n")
        s.sendall(PROMPT)
        while True:
            line = self.readline()
            out = None if line is None else self.run(line)
            if out is None:
                return
            s.sendall(out.encode("utf-8", "surrogateescape") + PROMPT)

    def readline(self):
        while b"\n" not in self.buf:
            data = self.request.recv(1024)
            if not data:
                return None
            self.buf += data
        raw, self.buf = self.buf.split(b"\n", 1)
        out, i = bytearray(), 0
        while i < len(raw):
            if raw[i] == 255 and i + 1 < len(raw):
                c = raw[i + 1]
                if c == 255:
                    out.append(255)
                if c == 250:  # subnegotiation up to IAC SE
                    end = raw.find(b"\xff\xf0", i)
                    i = len(raw) if end < 0 else end + 2
                else:
                    i += 3 if 251 <= c <= 254 else 2
                continue
            if raw[i] not in (0, 13):
                out.append(raw[i])
            i += 1
        return out.decode("utf-8", "surrogateescape")

    def path(self, p):
        return ROOT + posixpath.normpath(posixpath.join(self.cwd, p)).rstrip("/")

    def run(self, line):
        try:
            argv = shlex.split(line)
        except ValueError:
            return "sh: syntax error: unterminated quoted string\r\n"
        if not argv:
            return ""
        name, opts, args, out = argv[0], "", [], ""
        for a in argv[1:]:
            if a.startswith("-") and len(a) > 1:
                opts += a[1:]
            else:
                args.append(a)
        try:
            if name == "exit":
                return None
            elif name == "pwd":
                out = self.cwd + "\r\n"
            elif name == "cd":
                new = posixpath.normpath(posixpath.join(self.cwd, args[0] if args else "/"))
                if not os.path.isdir(self.path(new)):
                    return "sh: cd: can't cd to %s: No such file or directory\r\n" % args[0]
                self.cwd = new
            elif name == "ln" and "s" in opts and len(args) == 2:
                target, link = args
                host = self.path(link)
                if os.path.isdir(host):
                    host = os.path.join(host, posixpath.basename(target))
                if os.path.lexists(host):
                    if "f" not in opts:
                        return "ln: %s: File exists\r\n" % link
                    os.remove(host)
                os.symlink(ROOT + target if target.startswith("/") else target, host)
            elif name == "rm":
                for a in args:
                    host = self.path(a)
                    if os.path.isdir(host) and not os.path.islink(host):
                        if "r" not in opts:
                            out += "rm: can't remove '%s': Is a directory\r\n" % a
                            continue
                        shutil.rmtree(host)
                    elif os.path.lexists(host):
                        os.remove(host)
                    elif "f" not in opts:
                        out += "rm: can't remove '%s': No such file or directory\r\n" % a
            elif name == "mkdir":
                for a in args:
                    os.makedirs(self.path(a), exist_ok=True) if "p" in opts else os.mkdir(self.path(a))
            else:
                out = "sh: %s: not found\r\n" % name
        except OSError as e:
            out += "%s: %s\r\n" % (name, e.strerror)
        return out


STATE = {"standby": "false", "power": "", "service": "", "reloads": "0"}
POWER = {"0": "togglestandby", "1": "deepstandby", "2": "reboot", "3": "guirestart", "4": "wakeup", "5": "standby"}
E1 = {"standby": "5", "wakeup": "4", "shutdown": "1", "reboot": "2", "restart": "3"}
EPG, CLIP, STARTED = {}, None, int(time.time()) // 3600 * 3600


def load_epg():
    """epg.xml: <epg><service ref=".." name=".."><event title=".." duration="s" description=".."/>..
    The events of each service follow each other from the full hour the stand-in started in."""
    for svc in ET.parse(os.path.join(os.path.dirname(os.path.abspath(__file__)), "epg.xml")).getroot():
        start, events = STARTED, []
        for ev in svc:
            events.append(dict(ev.attrib, start=start))
            start += int(ev.get("duration"))
        EPG[svc.get("ref").upper().rstrip(":")] = (svc.get("name"), events)
    STATE["service"] = next(iter(EPG))


def simple(ok, text):
    return "<e2simplexmlresult><e2state>%s</e2state><e2statetext>%s</e2statetext></e2simplexmlresult>" % (ok, escape(text))


def epg_event(ref, nxt):
    name, events = EPG.get(ref.upper().rstrip(":"), (None, []))
    now = int(time.time())
    cur = [i for i, e in enumerate(events) if e["start"] <= now < e["start"] + int(e["duration"])]
    i = cur[0] + nxt if cur else len(events)
    if i >= len(events):
        return "<e2eventlist><e2event><e2eventstart>None</e2eventstart><e2eventtitle>None</e2eventtitle></e2event></e2eventlist>"
    e = events[i]
    return ("<e2eventlist><e2event><e2eventstart>%d</e2eventstart><e2eventduration>%s</e2eventduration>"
            "<e2eventcurrenttime>%d</e2eventcurrenttime><e2eventtitle>%s</e2eventtitle><e2eventdescriptionextended>%s"
            "</e2eventdescriptionextended><e2eventservicereference>%s</e2eventservicereference><e2eventservicename>%s"
            "</e2eventservicename></e2event></e2eventlist>") % (e["start"], e["duration"], now, escape(e["title"]),
            escape(e.get("description", "")), escape(ref), escape(name))


class Web(http.server.BaseHTTPRequestHandler):
    """The receiver's web interface: E2 /web/... and E1 /cgi-bin/... paths the program sends."""

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        q = {k: v[0] for k, v in urllib.parse.parse_qs(url.query).items()}
        path, body, kind = url.path, None, "text/xml; charset=UTF-8"
        if path == "/web/powerstate" or path == "/cgi-bin/admin":
            state = q.get("newstate") if path == "/web/powerstate" else E1.get(q.get("command"))
            if state in POWER:
                STATE["power"] = POWER[state]
                STATE["standby"] = {"0": "false" if STATE["standby"] == "true" else "true", "5": "true", "4": "false"}.get(state, STATE["standby"])
            elif path == "/cgi-bin/admin" or "newstate" in q:
                self.send_error(400)
                return
            body = "<e2powerstate><e2instandby>%s</e2instandby></e2powerstate>" % STATE["standby"]
        elif path in ("/web/zap", "/cgi-bin/zapTo"):
            STATE["service"] = (q.get("sRef") or q.get("path", "")).upper().rstrip(":")
            body = simple("True", "Active service is now '%s'" % STATE["service"])
        elif path in ("/web/servicelistreload", "/cgi-bin/reloadSettings"):
            STATE["reloads"] = str(int(STATE["reloads"]) + 1)
            body = simple("True", "reloaded")
        elif path in ("/web/epgservicenow", "/web/epgservicenext"):
            body = epg_event(q.get("sRef", ""), path.endswith("next"))
        elif path == "/web/subservices":
            body = ("<e2servicelist><e2service><e2servicereference>%s:</e2servicereference><e2servicename>%s"
                    "</e2servicename></e2service></e2servicelist>") % (STATE["service"], escape(EPG.get(STATE["service"], ("N/A",))[0]))
        elif path == "/cgi-bin/streaminfo":
            body, kind = "%s\n%s:\n" % (EPG.get(STATE["service"], ("N/A",))[0], STATE["service"]), "text/plain"
        elif path == "/state":
            body, kind = "".join("%s %s\n" % kv for kv in STATE.items()), "text/plain"
        if body is None:
            self.send_error(404)
            return
        data = body.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


class Stream(http.server.BaseHTTPRequestHandler):
    """Port 8001: any /<service reference> answers with the clip as an MPEG-TS stream."""

    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Type", "video/mp2t")
        self.send_header("Content-Length", str(os.path.getsize(CLIP)))
        self.end_headers()
        try:
            with open(CLIP, "rb") as f:
                shutil.copyfileobj(f, self.wfile)
        except OSError:
            pass

    def log_message(self, *args):
        pass


def start_http(port, stream_port):
    """Web interface and stream servers in threads; returns their ports."""
    global CLIP
    load_epg()
    os.makedirs(os.path.join(ROOT, "tmp"), exist_ok=True)
    CLIP = os.path.join(ROOT, "tmp", "stream.ts")
    subprocess.run(["ffmpeg", "-loglevel", "error", "-y", "-f", "lavfi", "-i", "testsrc=duration=30:size=320x240:rate=25",
                    "-f", "lavfi", "-i", "sine=frequency=440:duration=30", "-c:v", "mpeg2video", "-q:v", "8", "-c:a", "mp2",
                    "-f", "mpegts", CLIP], check=True)
    ports = []
    for p, h in ((port, Web), (stream_port, Stream)):
        srv = http.server.ThreadingHTTPServer(("127.0.0.1", p), h)
        srv.daemon_threads = True
        threading.Thread(target=srv.serve_forever, daemon=True).start()
        ports.append(srv.server_address[1])
    return ports


def main():
    global ROOT, USER, PASSWORD
    ap = argparse.ArgumentParser(description="Receiver stand-in (FTP + Telnet) on 127.0.0.1")
    ap.add_argument("--root", required=True)
    ap.add_argument("--ftp-port", type=int, required=True)
    ap.add_argument("--telnet-port", type=int, required=True)
    ap.add_argument("--user", default="root")
    ap.add_argument("--password", default="dreambox")
    ap.add_argument("--seed", help="settings folder copied into /etc/enigma2 (satellites.xml into /etc/tuxbox)")
    ap.add_argument("--http-port", type=int, help="web interface port (0 picks one); also starts the stream server")
    ap.add_argument("--stream-port", type=int, default=8001, help="stream port, 8001 as on the box")
    ap.add_argument("--verbose", action="store_true", help="log every FTP command on stderr")
    a = ap.parse_args()
    logging.basicConfig(level=logging.INFO if a.verbose else logging.WARNING)
    ROOT, USER, PASSWORD = os.path.realpath(a.root), a.user, a.password
    for d in DIRS:
        os.makedirs(os.path.join(ROOT, d), exist_ok=True)
    if a.seed:
        for f in os.listdir(a.seed):
            if os.path.isfile(os.path.join(a.seed, f)):
                dest = "etc/tuxbox" if f == "satellites.xml" else "etc/enigma2"
                shutil.copy2(os.path.join(a.seed, f), os.path.join(ROOT, dest, f))

    # Each protocol runs as its own server; the FTP loop keeps the main thread.
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    telnet = socketserver.ThreadingTCPServer(("127.0.0.1", a.telnet_port), Telnet)
    threading.Thread(target=telnet.serve_forever, daemon=True).start()

    authorizer = DummyAuthorizer()
    authorizer.add_user(a.user, a.password, ROOT, perm="elradfmwMT")
    handler = type("ReceiverFTPHandler", (FTPHandler,), {"authorizer": authorizer, "abstracted_fs": ReceiverFS})
    ftp = FTPServer(("127.0.0.1", a.ftp_port), handler)
    web = "" if a.http_port is None else " http %d stream %d" % tuple(start_http(a.http_port, a.stream_port))
    print("ftp %d telnet %d%s" % (ftp.address[1], telnet.server_address[1], web), flush=True)
    ftp.serve_forever()


if __name__ == "__main__":
    sys.exit(main())
