#!/usr/bin/env python3
"""Stand-in for three servers the register talks to and that cannot be had here, on 127.0.0.1:7080:
- PosAPI, the local e-Barimt service (/rest/info, /rest/receipt, /rest/sendData, /rest/bankAccounts);
- the tax authority's info API (/api/info/check/getTinInfo, getInfo, getBranchInfo);
- the update server (/version).
It answers from its data file (posapi.json beside it) and from the receipts it has stored while running.
It stops on SIGTERM/Ctrl+C, or on GET /quit.
"""
import json, os, random, sys, threading, uuid
from datetime import datetime
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs

DATA = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "posapi.json"), encoding="utf-8"))
state = {"receipts": [], "lastSentDate": None, "leftLotteries": DATA["leftLotteries"]}
lock = threading.Lock()


def check(body):
    """Returns the reason a receipt body does not hold up, or None."""
    receipts = body.get("receipts") or []
    if not receipts:
        return "receipts хоосон байна"
    for r in receipts:
        items = r.get("items") or []
        if not items:
            return "items хоосон байна"
        if round(sum(float(i.get("totalAmount", 0)) for i in items), 2) != round(float(r.get("totalAmount", 0)), 2):
            return "receipt totalAmount does not equal the sum of its items"
    total = float(body.get("totalAmount", 0))
    if round(sum(float(r["totalAmount"]) for r in receipts), 2) != round(total, 2):
        return "totalAmount does not equal the sum of the receipts"
    if sum(float(p.get("paidAmount", 0)) for p in body.get("payments") or []) < total:
        return "payments do not cover totalAmount"
    return None


def receipt(body):
    reason = check(body)
    if reason:
        return {"status": "ERROR", "message": reason}
    with lock:
        now = datetime.now().strftime("%Y-%m-%d %H:%M:%S")
        rid = str(uuid.uuid4().int)[:33]
        lottery = None
        if body.get("type") == "B2C_RECEIPT" and state["leftLotteries"] > 0:
            lottery = "".join(random.choice("ABCDEFGHJKLMNPRSTUVWXYZ") for _ in range(2)) + "%08d" % random.randrange(10**8)
            state["leftLotteries"] -= 1
        qr = "|".join([rid, body.get("merchantTin") or "", DATA["posNo"], now, "%.2f" % float(body["totalAmount"]),
                       "%.2f" % float(body.get("totalVAT") or 0), "%.2f" % float(body.get("totalCityTax") or 0)])
        state["receipts"].append({"id": rid, "date": now, "body": body, "sent": False})
    return {"status": "SUCCESS", "id": rid, "date": now, "lottery": lottery, "qrData": qr,
            "totalAmount": body["totalAmount"], "posId": DATA["posId"]}


class Handler(BaseHTTPRequestHandler):
    def send(self, code, obj=None, text=None):
        data = (text if text is not None else json.dumps(obj, ensure_ascii=False)).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/plain; charset=utf-8" if text is not None else "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        u = urlparse(self.path)
        q = {k: v[0] for k, v in parse_qs(u.query).items()}
        p = u.path.rstrip("/")
        not_found = {"msg": "Мэдээлэл олдсонгүй", "status": 404, "data": None}
        if p == "/rest/info":
            self.send(200, {"operatorName": DATA["operatorName"], "operatorTIN": DATA["operatorTIN"], "posId": DATA["posId"],
                            "posNo": DATA["posNo"], "version": DATA["version"], "lastSentDate": state["lastSentDate"],
                            "leftLotteries": state["leftLotteries"], "appInfo": {"workDir": DATA["workDir"]},
                            "merchants": DATA["merchants"]})
        elif p == "/rest/sendData":
            with lock:
                for r in state["receipts"]:
                    r["sent"] = True
                state["lastSentDate"] = datetime.now().strftime("%Y-%m-%d %H:%M:%S")
            self.send(200, {"sent": len(state["receipts"])})
        elif p == "/rest/bankAccounts":
            accounts = DATA["bankAccounts"].get(q.get("tin", ""))
            self.send(200, text="null\n") if not accounts else self.send(200, accounts)
        elif p.endswith("/getTinInfo"):
            t = DATA["taxpayers"].get(q.get("regNo", ""))
            self.send(200, {"msg": "", "status": 200, "data": t["tin"]} if t else not_found)
        elif p.endswith("/getInfo"):
            t = next((t for t in DATA["taxpayers"].values() if t["tin"] == q.get("tin")), None)
            self.send(200, {"msg": "", "status": 200, "data": dict({k: v for k, v in t.items() if k != "tin"}, found=True)}
                      if t else not_found)
        elif p.endswith("/getBranchInfo"):
            self.send(200, {"msg": "", "status": 200, "data": DATA["branches"]})
        elif p == "/version":
            self.send(200, text=DATA["latestVersion"])
        elif p == "/quit":
            self.send(200, text="bye")
            threading.Thread(target=self.server.shutdown).start()
        else:
            self.send(404, {"status": "ERROR", "message": "unknown path"})

    def do_POST(self):
        if urlparse(self.path).path.rstrip("/") != "/rest/receipt":
            return self.send(404, {"status": "ERROR", "message": "unknown path"})
        try:
            body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
            self.send(200, receipt(body))
        except (ValueError, TypeError, KeyError, AttributeError) as e:
            self.send(200, {"status": "ERROR", "message": "bad body: %s" % e})

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 7080), Handler)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
