#!/bin/bash
# Wypisuje cv_opc.xml (ustawienia serwera programu) dla serwera $1, portu $2, bazy $3,
# użytkownika $4 i hasła $5; baza dodatkowa to $3_bis na tym samym serwerze.
# Pola sq_* szyfrowane jak test_bazy.Encrypt(wartość, true, "1234"): 3DES (ECB, PKCS7),
# klucz = MD5("1234"), wynik w Base64; porty jawnie.
szyfr() { printf '%s' "$1" | openssl enc -des-ede -K "$(printf '%s' 1234 | md5sum | cut -c1-32)" -nosalt -a -A; }
cat <<XML
<?xml version="1.0" standalone="yes"?>
<TALTAREL>
  <c_opc>
    <sq_name>$(szyfr "$1")</sq_name>
    <sq_port>$2</sq_port>
    <sq_baza>$(szyfr "$3")</sq_baza>
    <sq_user>$(szyfr "$4")</sq_user>
    <sq_pass>$(szyfr "$5")</sq_pass>
    <sq_name_bis>$(szyfr "$1")</sq_name_bis>
    <sq_port_bis>$2</sq_port_bis>
    <sq_baza_bis>$(szyfr "$3_bis")</sq_baza_bis>
    <sq_user_bis>$(szyfr "$4")</sq_user_bis>
    <sq_pass_bis>$(szyfr "$5")</sq_pass_bis>
  </c_opc>
</TALTAREL>
XML
