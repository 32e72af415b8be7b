"""Checks the running example site through ASP.NET's own controls: the page is served, a new user
is made with CreateUserWizard, and that user signs in with Login in a fresh session (and not with a
wrong password).
Usage, with the site running on 127.0.0.1:8080: python3 example/check.py"""
import http.cookiejar
import sys
import time
import urllib.error
import urllib.parse
import urllib.request
from html.parser import HTMLParser

PAGE = "http://127.0.0.1:8080/Default.aspx"


class Inputs(HTMLParser):
    """Collects the name, type and value of every <input> of the page."""

    def __init__(self, text):
        super().__init__()
        self.inputs = []
        self.feed(text)

    def handle_starttag(self, tag, attrs):
        a = dict(attrs)
        if tag == "input" and a.get("name"):
            self.inputs.append((a["name"], a.get("type", "text"), a.get("value") or ""))


def session():
    return urllib.request.build_opener(urllib.request.HTTPCookieProcessor(http.cookiejar.CookieJar()))


def fetch(opener, fields=None):
    data = urllib.parse.urlencode(fields).encode() if fields is not None else None
    with opener.open(PAGE, data, timeout=60) as r:
        return r.read().decode("utf-8")


def submit(opener, page, control, values):
    """Posts the page's form as a click on the submit button of one control (its ID prefix); each
    value goes to that control's input whose name ends with the key."""
    fields = {n: v for n, t, v in Inputs(page).inputs if t == "hidden"}
    mine = [(n, t) for n, t, v in Inputs(page).inputs if n.startswith(control + "$")]
    for key, value in values.items():
        fields[next(n for n, t in mine if n.endswith("$" + key))] = value
    fields[next(n for n, t in mine if t == "submit")] = "submit"
    return fetch(opener, fields)


def expect(text, *wanted):
    for w in wanted:
        if w not in text:
            sys.exit("check failed: %r not in the page:\n%s" % (w, text))


def first_page():
    """The server may still be starting: waits up to 30 s for the page."""
    for _ in range(150):
        try:
            return fetch(session())
        except urllib.error.HTTPError as e:
            if e.code != 503:
                raise
        except (urllib.error.URLError, ConnectionError):
            pass
        time.sleep(0.2)
    sys.exit("check failed: the page is not served at " + PAGE)


user, password = "user%d" % time.time(), "secret1"
page = first_page()
expect(page, "Not signed in.", "NewUser$", "SignIn$", "NewPassword$")
print("page served: " + PAGE)

maker = session()
done = submit(maker, fetch(maker), "NewUser", {
    "UserName": user, "Password": password, "ConfirmPassword": password, "Email": user + "@example.org"})
expect(done, "Your account has been successfully created.")
print("user created: " + user)

stranger = session()
refused = submit(stranger, fetch(stranger), "SignIn", {"UserName": user, "Password": password + "x"})
expect(refused, "Not signed in.")
print("wrong password refused")

signer = session()
signed = submit(signer, fetch(signer), "SignIn", {"UserName": user, "Password": password})
expect(signed, "Signed in as %s." % user, "Signed in, in no role group.", "Logout")
print("user signed in: " + user)
