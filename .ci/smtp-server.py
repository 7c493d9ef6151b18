#!/usr/bin/python3
"""The mail server for runs and tests here: SMTP on 127.0.0.1:PORT with STARTTLS, any login taken,
each mail received stored in the Maildir MAILDIR. The certificate is the one .ci/run makes and
adds to Mono's trust store.  Usage: /usr/bin/python3 .ci/smtp-server.py PORT MAILDIR"""
import logging, ssl, sys, threading
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

logging.getLogger("mail.log").setLevel(logging.ERROR)  # not its deprecation notes
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
# Mono's SmtpClient offers TLS 1.0 only, which OpenSSL's default security level refuses.
context.minimum_version = ssl.TLSVersion.MINIMUM_SUPPORTED
context.set_ciphers("DEFAULT@SECLEVEL=0")
context.load_cert_chain("/etc/taldevio-smtp/cert.pem", "/etc/taldevio-smtp/key.pem")
Controller(Mailbox(sys.argv[2]), hostname="127.0.0.1", port=int(sys.argv[1]), tls_context=context,
           authenticator=lambda *args: AuthResult(success=True)).start()
print("listening", flush=True)
threading.Event().wait()
