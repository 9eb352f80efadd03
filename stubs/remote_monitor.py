#!/usr/bin/env python3
# Stand-in for the remote monitor of the published product, the program that shows live results
# on other screens. It serves the publish folder (first argument) read-only over HTTP on
# 127.0.0.1 at the port of the second argument, until it is stopped. FTMonitorProcess starts it
# (preference Monitor/ProgramPath) and stops it.
import functools, http.server, sys


class ReadOnlyHandler(http.server.SimpleHTTPRequestHandler):
    """GET and HEAD only; the base class answers anything else with 501."""

    def log_message(self, fmt, *args):
        pass


def main():
    folder, port = sys.argv[1], int(sys.argv[2])
    handler = functools.partial(ReadOnlyHandler, directory=folder)
    http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()


if __name__ == "__main__":
    main()
