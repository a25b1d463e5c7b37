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
import argparse, logging, os, posixpath, shlex, shutil, socketserver, sys, threading, time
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


def main():
    global ROOT, USER, PASSWORD
    ap = argparse.ArgumentParser(description="Receiver stand-in (FTP + Telnet) on 127.0.0.1")
    ap.add_argument("--root", required=True)
    ap.add_argument("--ftp-port", type=int, required=True)
    ap.add_argument("--telnet-port", type=int, required=True)
    ap.add_argument("--user", default="root")
    ap.add_argument("--password", default="dreambox")
    ap.add_argument("--seed", help="settings folder copied into /etc/enigma2 (satellites.xml into /etc/tuxbox)")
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
    print("ftp %d telnet %d" % (ftp.address[1], telnet.server_address[1]), flush=True)
    ftp.serve_forever()


if __name__ == "__main__":
    sys.exit(main())
